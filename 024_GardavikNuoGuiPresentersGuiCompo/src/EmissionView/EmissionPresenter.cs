using System;
using System.Collections.Specialized;
using System.ComponentModel;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EmissionView
{
    /// <summary>
    /// Presenter for the heating and cooling emission view of a room. It owns a time schedule
    /// presenter, so it must be disposed to release it and drop its event subscriptions.
    /// </summary>
    public class EmissionPresenter : PresenterTemplateBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// <see langword="True"/> if this instance has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created in Init and disposed in Dispose. It stays null before Init, so view updates
        /// before then would fail.
        /// </summary>
        private TimeSchedulePresenter _timeSchedulePresenter;

        #endregion Fields

        #region Constructors

        // ReSharper disable ParameterHidesMember

        /// <summary>
        /// Initializes a new instance of the <see cref="EmissionPresenter"/> class.
        /// </summary>
        /// <param name="view">The heating/cooling emission view.</param>
        /// <param name="projectManager">The project manager.</param>
        /// <param name="moduleInfoContainer">The ModuleInfo Container.</param>
        /// <param name="licenseProvider">The license provider.</param>
        /// <param name="moduleHostProvider">The ModuleHost provider.</param>
        /// <exception cref="ArgumentNullException"><paramref name="view"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="projectManager"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="moduleInfoContainer"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="licenseProvider"/> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="moduleHostProvider"/> is null.</exception>
        public EmissionPresenter(IEmissionView view, IProjectManager projectManager, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
        }

        // ReSharper restore ParameterHidesMember

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The <see cref="HeatLossCalculationMethod"/>.
        /// </summary>
        public HeatLossCalculationMethod HeatLossCalculationMethod => ProjectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;

        /// <summary>
        /// Gets the libraries.
        /// </summary>
        /// <value>The libraries.</value>
        private ILibraries Libraries
        {
            // The answer follows the view's input mode at each call, so a change of that mode
            // between subscribe and unsubscribe would detach handlers from a different library
            // set.
            get
            {
                // Input mode CENTRAL
                if (View.ViewInputMode == ComponentInputModeType.Central)
                {
                    // Central mode edits the central library instead of the current project.
                    return ProjectManager.CentralLibrary.Libraries;
                }

                return ProjectManager.CurrentProjectVersion.Libraries;
            }
        }

        /// <summary>
        /// The operation mode schedule from the current object.
        /// </summary>
        private OperationModeSchedule OperationSchedule
        {
            // Reads the schedule from the current object, which is either an aspect wrapping
            // emission data or an emission template. Any other type makes the cast throw.
            get
            {
                if (CurrentObject is IAspect)
                {
                    // For an aspect, the schedule comes from ActualData, not from the template it
                    // may point to.
                    return ((Aspect<EmissionData, EmissionTemplate>)CurrentObject).ActualData.OperationSchedule;
                }
                else
                {
                    return ((EmissionTemplate)CurrentObject).Data.OperationSchedule;
                }
            }
        }

        /// <summary>
        /// The actual view casted to <see cref="IEmissionView"/>.
        /// </summary>
        private IEmissionView View => (IEmissionView)base.View;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Initialize the view with data.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Current instance has been disposed.</exception>
        public override void Init()
        {
            // Init on a disposed presenter throws instead of subscribing handlers that would never
            // be removed.
            ValidateNonDisposedState();

            // Initialize the base first, because the schedule will be displayed first.
            base.Init();

            // Init view
            View.SetOperationModeSchedule(Libraries.OperationModeScheduleLibrary);
            // The distribution nets are filtered after the schedule and AHU lists are set, because
            // the filter reads the device type and low temperature flag from the view.
            View.SetAhu(Libraries.AhuLibrary);
            FilterDistributionNets();
            // This must run before SubscribeToExternalEvents, since the ViewUpdated handler writes
            // to the time schedule presenter.
            InitializeTimeSchedulePresenter();

            // Subscribe to external events.
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Sets the aspect container (the one that has aspects).
        /// </summary>
        /// <param name="aspectContainer">The AspectContainer.</param>
        /// <exception cref="ArgumentNullException"><paramref name="aspectContainer"/> is null.</exception>
        public override void SetAspectContainer(DomainModel.Library.DomainObject.DomainObject aspectContainer)
        {
            // Check if the source is legitimate.
            base.SetAspectContainer(aspectContainer);

            // Check arguments
            if (!(aspectContainer is Room))
            {
                // A room is required because only a room exposes the Emission aspect shown by this
                // view.
                throw new Exception("The aspect container should be of type 'Room'!");
            }

            View.SetSource(((Room)aspectContainer).Emission);
        }

        /// <summary>
        /// The finalizer path never disposes anything. Only an explicit Dispose releases the
        /// schedule presenter and the event handlers.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_timeSchedulePresenter", Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing, so Dispose can safely be called more than once.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Unsubscribe from external events.
                    UnsubscribeFromExternalEvents();
                    // This is null-conditional because Dispose may run before Init ever created
                    // the presenter.
                    _timeSchedulePresenter?.Dispose();
                }

                _disposed = true;
            }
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
        /// Initialize the <see cref="TimeSchedulePresenter"/> and the <see cref="TimeScheduleControl"/>.
        /// </summary>
        private void InitializeTimeSchedulePresenter()
        {
            // Unlike the building control presenter, InitView is not called here.
            _timeSchedulePresenter = new TimeSchedulePresenter(View.TimeScheduleView);
        }

        /// <summary>
        /// Called, when the view has been updated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EmissionViewUpdated(object sender, EventArgs e)
        {
            // Update the time schedule
            var operationModeSchedule = OperationSchedule ?? OperationModeSchedule.CreateEmptySchedule();
            // A missing schedule falls back to an empty one, so the grid is cleared rather than
            // left showing the previous object's schedule.
            _timeSchedulePresenter.TimeScheduleData = operationModeSchedule.GetScheduleDataArray();
            View.SetAveragePercentage(string.Format(TimeSchedulePresenterResources.AverageFormat, operationModeSchedule.Percentage));
        }

        /// <summary>
        /// Is called, when the emission device type or IsLowTemperature has been changed in the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ViewDeviceTypeOrIsLowTemperatureChanged(object sender, EventArgs e)
        {
            // Changing the device type or low temperature flag changes which nets are valid, so
            // both lists are filtered again.
            FilterDistributionNets();
        }

        /// <summary>
        /// Adds a new emission device.
        /// </summary>
        public void AddEmissionDevice()
        {
            // AddNew goes through IBindingList so the new device is created and added by the list
            // itself. A null result skips the naming.
            var device = (EmissionDevice)((IBindingList)GetAspectData<EmissionData, EmissionTemplate>().EmissionDevices).AddNew();
            if (device != null)
            {
                // The default name is the localized type, followed by " - " and the localized
                // subtype when the type has one.
                string name = ResourceEnumConverter.ConvertToString(device.Type);
                string subName = string.Empty;
                switch (device.Type)
                {
                    case EmissionDeviceType.Heating:
                        subName = ResourceEnumConverter.ConvertToString(device.SubtypeHeating);
                        break;

                    case EmissionDeviceType.Cooling:
                        subName = ResourceEnumConverter.ConvertToString(device.SubtypeCooling);
                        break;

                    case EmissionDeviceType.HeatingAndCoolingSeparated:
                        subName = ResourceEnumConverter.ConvertToString(device.SubtypeHeatingAndCoolingSeparated);
                        break;

                    case EmissionDeviceType.HeatingAndCoolingCombined:
                        subName = ResourceEnumConverter.ConvertToString(device.SubtypeHeatingAndCoolingCombined);
                        break;
                }

                // Types that are not in the switch, including the combined-free cases, keep the
                // type name alone.
                if (subName != string.Empty)
                {
                    name = $"{name} - {subName}";
                }

                device.Name = name;
            }
        }

        /// <summary>
        /// Copies the passed emission device and adds it to the list of emission devices.
        /// </summary>
        /// <param name="device">The emission device to copy.</param>
        /// <returns>The copied device.</returns>
        public EmissionDevice CopyEmissionDevice(EmissionDevice device)
        {
            var copy = device.DomainCopy();
            GetAspectData<EmissionData, EmissionTemplate>().EmissionDevices.Add(copy);

            return (EmissionDevice)copy;
        }

        /// <summary>
        /// Generates a name from the current device type and its subtypes.
        /// </summary>
        public void GenerateName()
        {
            // Unlike AddEmissionDevice, this builds the name from the texts the view shows now.
            // The combined type has no case here, so it gets the type name only.
            IEmissionView view = View;
            EmissionDevice device = view.EmissionDevice;
            if (device == null)
            {
                return;
            }

            string name = view.EmissionTypeName;

            string deviceName = string.Empty;
            switch (device.Type)
            {
                case EmissionDeviceType.Heating:
                    deviceName = view.HeatingDeviceName;
                    break;

                case EmissionDeviceType.Cooling:
                    deviceName = view.CoolingDeviceName;
                    break;

                case EmissionDeviceType.HeatingAndCoolingSeparated:
                    deviceName = view.HeatingCoolingDeviceName;
                    break;
            }

            if (deviceName != string.Empty)
            {
                name = $"{name} - {deviceName}";
            }

            device.Name = name;
        }

        /// <summary>
        /// Filter the distribution net types by Heating and/or Cooling.
        /// </summary>
        public void FilterDistributionNets()
        {
            // Libraries is read once, so both filters use the same library set.
            ILibraries libraries = Libraries;
            var deviceType = View.EmissionDeviceType;
            var isLowTemperature = View.IsLowTemperature;

            // With no known device type, neither list is updated and the old entries stay in the view.
            if (Enum.IsDefined(typeof(EmissionDeviceType), deviceType))
            {
                View.SetDistributionNetHeating(libraries.DistributionNetLibrary.Where(net => EmissionDevice.CheckDistributionNet1(deviceType, isLowTemperature, net.Data.DistributionType, net.Data.IsLowTemperature)));
            }

            // Only devices with separated heating and cooling need a second net list.
            if (deviceType == EmissionDeviceType.HeatingAndCoolingSeparated)
            {
                View.SetDistributionNetCooling(libraries.DistributionNetLibrary.Where(net => EmissionDevice.CheckDistributionNet2(deviceType, isLowTemperature, net.Data.DistributionType, net.Data.IsLowTemperature)));
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OperationModeScheduleLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Reset reload the list, and Move is ignored because order does not
            // change the choices. Replace and any other action throw.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetOperationModeSchedule(Libraries.OperationModeScheduleLibrary);
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void AhuLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetAhu(Libraries.AhuLibrary);
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void DistributionNetLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    // A change to the library can add or remove nets that match, so the filter
                    // runs again.
                    FilterDistributionNets();
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// Subscribes to external events.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            View.ViewUpdated += EmissionViewUpdated;
            View.DeviceTypeOrIsLowTemperatureChanged += ViewDeviceTypeOrIsLowTemperatureChanged;

            // Central libraries are not watched. Only project libraries push changes to the view.
            if (View.ViewInputMode != ComponentInputModeType.Central)
            {
                Libraries.OperationModeScheduleLibrary.CollectionChanged += OperationModeScheduleLibraryCollectionChanged;
                Libraries.AhuLibrary.CollectionChanged += AhuLibraryCollectionChanged;
                Libraries.DistributionNetLibrary.CollectionChanged += DistributionNetLibraryCollectionChanged;
            }
        }

        /// <summary>
        /// Unsubscribes to external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            View.ViewUpdated -= EmissionViewUpdated;
            View.DeviceTypeOrIsLowTemperatureChanged -= ViewDeviceTypeOrIsLowTemperatureChanged;

            // This must use the same input-mode test as subscribe so that the same handlers are
            // removed.
            if (View.ViewInputMode != ComponentInputModeType.Central)
            {
                Libraries.OperationModeScheduleLibrary.CollectionChanged -= OperationModeScheduleLibraryCollectionChanged;
                Libraries.AhuLibrary.CollectionChanged -= AhuLibraryCollectionChanged;
                Libraries.DistributionNetLibrary.CollectionChanged -= DistributionNetLibraryCollectionChanged;
            }
        }

        #endregion Methods
    }
}
