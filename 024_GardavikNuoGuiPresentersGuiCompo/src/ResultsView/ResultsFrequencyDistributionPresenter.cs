/*
 * Shows frequency distribution results for one room at a time: a child chart presenter draws the
 * chart, and this presenter keeps the view's room list, display controls and the child's settings
 * in step. The constructor stores its dependencies, makes sure the settings' room is in the
 * current variant's room list, and then creates or accepts the child. InitView, which may run only
 * once, fills the room list, copies the child's settings to the view, subscribes to events and
 * shows whether results exist. On a variant change the room is checked again, the list is
 * refreshed and the child reloads. Changes to the view's controls are passed to the child, and
 * SetCeiling limits the selected temperature ceiling.
 */
using System;
using System.ComponentModel;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using System.Linq;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
	/// <summary>
	/// Presenter that manages the <see cref="IResultsFrequencyDistributionView"/>.
	/// </summary>
	public class ResultsFrequencyDistributionPresenter : Presenter<IResultsFrequencyDistributionView>
	{
		private readonly EventAggregator _eventAggregator;
		private readonly ProjectVersionDataFacade _dataFacade;
		private readonly PluginModuleInfoContainer _moduleInfoContainer;
		private readonly LicenseProvider _licenseProvider;
		private Variant _variant;
		/// <summary>
		/// Either injected through the internal constructor or created as a child that shares the
		/// corrected display settings.
		/// </summary>
		private readonly FrequencyDistributionChartPresenter _frequencyDistributionChartPresenter;

		private bool _isViewInitialized;
		private bool _disposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResultsFrequencyDistributionPresenter"/> class.
		/// </summary>
		/// <param name="view">The interface for the <see cref="IResultsFrequencyDistributionView"/>.</param>
		/// <param name="facade">The DataFacade of the project.</param>
		/// <param name="eventAggregator">Adminstrator for generated events in the GUI.</param>
		/// <param name="moduleInfoContainer">Has all the info available for the Plugins.</param>
		/// <param name="licenseProvider">Harvest the active LicenseInfo for the NUO-project.</param>
		/// <param name="variant">The active <see cref="Variant"/>.</param>
		public ResultsFrequencyDistributionPresenter(
			[NotNull] IResultsFrequencyDistributionView view,
			[NotNull] ProjectVersionDataFacade facade,
			[NotNull] EventAggregator eventAggregator,
			[NotNull] PluginModuleInfoContainer moduleInfoContainer,
			[NotNull] LicenseProvider licenseProvider,
			[NotNull] Variant variant)
			: this(view, facade, eventAggregator, moduleInfoContainer, licenseProvider, new FrequencyDistributionDisplaySettings(), variant, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ResultsFrequencyDistributionPresenter"/> class.
		/// </summary>
		/// <param name="view">The interface for the <see cref="IResultsFrequencyDistributionView"/>.</param>
		/// <param name="facade">The DataFacade of the project.</param>
		/// <param name="eventAggregator">Adminstrator for generated events in the GUI.</param>
		/// <param name="moduleInfoContainer">Has all the info available for the Plugins.</param>
		/// <param name="licenseProvider">Harvest the active LicenseInfo for the NUO-project.</param>
		/// <param name="variant">The active <see cref="Variant"/>.</param>
		internal ResultsFrequencyDistributionPresenter(
			[NotNull] IResultsFrequencyDistributionView view,
			[NotNull] ProjectVersionDataFacade facade,
			[NotNull] EventAggregator eventAggregator,
			[NotNull] PluginModuleInfoContainer moduleInfoContainer,
			[NotNull] LicenseProvider licenseProvider,
			[NotNull] FrequencyDistributionDisplaySettings frequencyDistributionDisplaySettings,
			[NotNull] Variant variant,
			FrequencyDistributionChartPresenter frequencyDistributionChartPresenter)
			: base(view)
		{
			_dataFacade = facade;
			_eventAggregator = eventAggregator;
			_moduleInfoContainer = moduleInfoContainer;
			_licenseProvider = licenseProvider;
			// All fields must be set before CompleteSettings, because GetRooms reads _dataFacade
			// and _variant.
			_variant = variant;

			// Runs before the child is created, so a new child gets settings whose room is in the
			// current room list. The settings object passed in is changed in place.
			CompleteSettings(frequencyDistributionDisplaySettings);

			_frequencyDistributionChartPresenter = frequencyDistributionChartPresenter ?? CreateFrequencyDistributionChartPresenter(facade, frequencyDistributionDisplaySettings);
		}

		private void CompleteSettings(FrequencyDistributionDisplaySettings frequencyDistributionDisplaySettings)
		{
			// ToArray runs the sorted query once; otherwise both Contains and FirstOrDefault would
			// query the facade again.
			var rooms = GetRooms().ToArray();
			if (!rooms.Contains(frequencyDistributionDisplaySettings.Room))
			{
				// Example: if the saved room is not among the variant's rooms, the first room in
				// sorted order is chosen. With no rooms, Room becomes null.
				frequencyDistributionDisplaySettings.Room = rooms.FirstOrDefault();
			}
		}

		private System.Collections.Generic.IEnumerable<Room> GetRooms()
		{
			var comparer = new AlphanumericStringComparer();
			// Returns a deferred query sorted by room number, then by name, both using
			// AlphanumericStringComparer. It is run again each time it is enumerated, with the
			// variant current at that moment.
			return _dataFacade.GetRooms<DetailedRoomResults>(_variant)
				.OrderBy(x => x.RoomNumber, comparer)
				.ThenBy(x => x.Name, comparer);
		}

		private FrequencyDistributionChartPresenter CreateFrequencyDistributionChartPresenter([NotNull] ProjectVersionDataFacade dataFacade, [NotNull] FrequencyDistributionDisplaySettings frequencyDistributionDisplaySettings)
		{
			// Gets the same settings instance that CompleteSettings corrected, the current variant
			// and this presenter.
			var presenter = CreateChild<FrequencyDistributionChartPresenter>(View.FrequencyDistributionChartView, dataFacade, _moduleInfoContainer, _licenseProvider, frequencyDistributionDisplaySettings, _variant, this);

			// Links the chart view back to the new presenter.
			View.FrequencyDistributionChartView.Presenter = presenter;
			return presenter;
		}

		public override void InitView()
		{
			ValidateNonDisposedState();
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// The room list is filled before View.Room is set, and both are set before
			// subscribing, so changes these setters raise are not passed back to the child.
			InitViewControls();
			InitDisplayControlSettings();
			SubscribeToExternalEvents();

			// Only a yes or no is needed here, because this presenter builds no table of its own.
			var hasResults = _frequencyDistributionChartPresenter.HasResults();

			View.SetViewAppearance(hasResults);
			_isViewInitialized = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					// Detaches the same two handlers that SubscribeToExternalEvents attached.
					UnsubscribeFromExternalEvents();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void InitViewControls()
		{
			// Gives the view the deferred query, so the view's own enumeration runs the facade
			// lookup.
			View.RoomList = GetRooms();
		}

		private void InitDisplayControlSettings()
		{
			View.Room = _frequencyDistributionChartPresenter.Room;
			View.PeriodType = _frequencyDistributionChartPresenter.PeriodType;
			View.TemperatureType = _frequencyDistributionChartPresenter.TemperatureType;
			// The view's SelectedCeiling mirrors the child's TemperatureLimit.
			View.SelectedCeiling = _frequencyDistributionChartPresenter.TemperatureLimit;
		}

		private void SubscribeToExternalEvents()
		{
			_eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
			View.PropertyChanged += ViewOnPropertyChanged;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);

			View.PropertyChanged -= ViewOnPropertyChanged;
		}

		private void CurrentVariantChangedEventHandler(VariantChange variantChange)
		{
			// The variant must be stored first, because CompleteSettings and InitViewControls both
			// call GetRooms, which reads _variant.
			_variant = variantChange.NewVariant;
			// Corrects the child's own settings, so its room is valid for the new variant before
			// it reloads. View.Room is not reassigned here.
			CompleteSettings(_frequencyDistributionChartPresenter.DisplaySettings);
			InitViewControls();
			var centralSystemResultsAvailable = _frequencyDistributionChartPresenter.ChangeGraphData(_variant);
			View.SetViewAppearance(centralSystemResultsAvailable);
		}

		private void ViewOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Each handled view property is copied to the matching child property; other property
			// names, such as the list or the maximum ceiling, are ignored.
			switch (e.PropertyName)
			{
				case nameof(View.Room):
					_frequencyDistributionChartPresenter.Room = View.Room;
					break;
				case nameof(View.TemperatureType):
					_frequencyDistributionChartPresenter.TemperatureType = View.TemperatureType;
					break;
				case nameof(View.PeriodType):
					_frequencyDistributionChartPresenter.PeriodType = View.PeriodType;
					break;
				case nameof(View.SelectedCeiling):
					_frequencyDistributionChartPresenter.TemperatureLimit = View.SelectedCeiling;
					break;
			}
		}

		/// <summary>
		/// Example: selected 30 with maximum 28 gives SelectedCeiling 0 and MaxCeiling 28, while
		/// selected 26 with maximum 28 keeps 26. If the view raises PropertyChanged, the new
		/// SelectedCeiling is passed on to the child's TemperatureLimit.
		/// </summary>
		public virtual void SetCeiling(int selectedCeiling, int maximumCeiling)
		{
			View.SelectedCeiling = selectedCeiling <= maximumCeiling ? selectedCeiling : 0;
			// The maximum is set after the selection, on every call.
			View.MaxCeiling = maximumCeiling;
		}
	}
}
