/*
 * Shows energy demand profile results: a child profile presenter drives the chart, and this
 * presenter builds a three-row totals table (heating, cooling, waste) from the central system
 * results and hands it to the view. The constructor creates or accepts the child. InitView must be
 * called exactly once; it sets the export permission, copies the period type from the child to the
 * view, subscribes to events and fills the table if the child reports results. A variant change
 * makes the child reload its graph data, and a period-type change in the view is passed on to the
 * child. Dispose releases the table and removes the event subscriptions.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
	public class ResultsEnergyDemandProfilePresenter : Presenter<IResultsEnergyDemandProfileView>
	{
		/// <summary>
		/// Either supplied through the internal constructor or created as a child whose view is
		/// taken from this presenter's view.
		/// </summary>
		private readonly EnergyDemandProfilePresenter _energyDemandProfilePresenter;

		private readonly EventAggregator _eventAggregator;
		private readonly PluginModuleInfoContainer _moduleInfoContainer;
		private readonly LicenseProvider _licenseProvider;
		/// <summary>
		/// Not readonly because CurrentVariantChangedEventHandler replaces it; its value at
		/// construction is also handed to a newly created child.
		/// </summary>
		private Variant _variant;

		/// <summary>
		/// The description constants are stored in the table as they are, as raw keys.
		/// </summary>
		private const string ColumnNameDescription = "Description";
		private const string ColumnNameValue = "Value";
		private const string DescriptionTotalHeating = "TotalHeating";
		private const string DescriptionTotalCooling = "TotalCooling";
		private const string DescriptionTotalWaste = "TotalWaste";

		/// <summary>
		/// Owned by this presenter: UpdateData disposes it before replacing it, and Dispose
		/// disposes it too. It stays null until UpdateData first runs.
		/// </summary>
		internal DataTable TotalEnergyDataTable;
		/// <summary>
		/// Lets InitView throw on a second call.
		/// </summary>
		private bool _isViewInitialized;
		private bool _disposed;

		/// <summary>
		/// Passes null for the child presenter, so the internal constructor creates one.
		/// </summary>
		public ResultsEnergyDemandProfilePresenter([NotNull] IResultsEnergyDemandProfileView view, [NotNull] ProjectVersionDataFacade projectVersionDataFacade, [NotNull] EventAggregator eventAggregator,
			[NotNull] PluginModuleInfoContainer moduleInfoContainer, [NotNull] LicenseProvider licenseProvider, [NotNull] EnergyDemandDisplaySettings energyDemandDisplaySettings, [NotNull] Variant variant)
			: this(view, projectVersionDataFacade, eventAggregator, moduleInfoContainer, licenseProvider, energyDemandDisplaySettings, variant, null)
		{
		}

		/// <summary>
		/// A non-null energyDemandProfilePresenter is used as given instead of creating a child.
		/// </summary>
		internal ResultsEnergyDemandProfilePresenter([NotNull] IResultsEnergyDemandProfileView view, [NotNull] ProjectVersionDataFacade projectVersionDataFacade, [NotNull] EventAggregator eventAggregator,
			[NotNull] PluginModuleInfoContainer moduleInfoContainer, [NotNull] LicenseProvider licenseProvider, [NotNull] EnergyDemandDisplaySettings energyDemandDisplaySettings, [NotNull] Variant variant,
			EnergyDemandProfilePresenter energyDemandProfilePresenter)
			: base(view)
		{
			_eventAggregator = eventAggregator;
			_moduleInfoContainer = moduleInfoContainer;
			_licenseProvider = licenseProvider;

			_variant = variant;
			// Must stay after the field assignments, because CreateEnergyDemandProfilePresenter
			// reads _moduleInfoContainer, _licenseProvider and _variant, and these would still be
			// null if this line ran earlier.
			_energyDemandProfilePresenter = energyDemandProfilePresenter ?? CreateEnergyDemandProfilePresenter(projectVersionDataFacade, energyDemandDisplaySettings);
		}

		private EnergyDemandProfilePresenter CreateEnergyDemandProfilePresenter([NotNull] ProjectVersionDataFacade dataFacade, EnergyDemandDisplaySettings energyDemandDisplaySettings)
		{
			var view = View.EnergyDemandProfileView;
			// Passes this presenter itself as the last argument, together with the current variant
			// and settings.
			var presenter = CreateChild<EnergyDemandProfilePresenter>(view, dataFacade, _moduleInfoContainer, _licenseProvider, energyDemandDisplaySettings, _variant, this);

			// Links the child view back to its presenter.
			view.Presenter = presenter;
			return presenter;
		}

		public override void InitView()
		{
			ValidateNonDisposedState();
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			SetExportAllowance();
			// Sets view state before subscribing, so any PropertyChanged these setters raise is
			// not passed back to the child.
			InitDisplayControlSettings();
			SubscribeToExternalEvents();

			// Builds the table only when the child yields a result. Otherwise TotalEnergyDataTable
			// stays null and the view gets no table.
			var hasResults = _energyDemandProfilePresenter.TryGetResults(out var firstCentralSystemResult);
			if (hasResults)
			{
				UpdateData(firstCentralSystemResult);
			}

			// Runs whether or not there are results, so the view can switch between its result and
			// no-result states.
			View.SetViewAppearance(hasResults);
			_isViewInitialized = true;
		}

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_totalEnergyGridDataTable",
			Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
		protected override void Dispose(bool disposing)
		{
			// The flag runs this class's cleanup only once, but base.Dispose is still called on
			// every call.
			if (!_disposed)
			{
				if (disposing)
				{
					// Null-conditional, because the table exists only if UpdateData has run.
					TotalEnergyDataTable?.Dispose();
					UnsubscribeFromExternalEvents();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void InitDisplayControlSettings()
		{
			View.PeriodType = _energyDemandProfilePresenter.PeriodType;
		}

		private void SubscribeToExternalEvents()
		{
			// Each handler here is a method group, so UnsubscribeFromExternalEvents can detach
			// exactly the same handlers.
			_eventAggregator.GetEvent<Elements.Operations.CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
			_licenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;
			View.PropertyChanged += ViewOnPropertyChanged;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_eventAggregator.GetEvent<Elements.Operations.CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
			_licenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;
			View.PropertyChanged -= ViewOnPropertyChanged;
		}

		private void CurrentVariantChangedEventHandler(Elements.Operations.VariantChange variantChange)
		{
			// The variant is stored first, so the child reloads for the new one. The totals table
			// is not rebuilt here.
			_variant = variantChange.NewVariant;
			var centralSystemResultsAvailable = _energyDemandProfilePresenter.ChangeGraphData(_variant);
			View.SetViewAppearance(centralSystemResultsAvailable);
		}

		private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
		{
			SetExportAllowance();
		}

		private void ViewOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(View.PeriodType))
			{
				// Only the period type is passed on; other view property changes are ignored.
				_energyDemandProfilePresenter.PeriodType = View.PeriodType;
			}
		}

		private void SetExportAllowance()
		{
			_moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.EnergyDemandProfile, out var guid);
			// The save-chart permission depends on the license check for the module id found for
			// the EnergyDemandProfile calculation module.
			View.SaveChartIsAllowed = _licenseProvider.CheckExportAllowance(guid);
			View.SaveTableIsAllowed = false; // Currently not supported, could change in the future
		}

		/// <summary>
		/// Virtual so it can be overridden. It disposes the old table before building the new one
		/// and gives the new table to the view.
		/// </summary>
		internal virtual void UpdateData(DetailedCentralSystemResults centralSystemResults)
		{
			TotalEnergyDataTable?.Dispose();
			TotalEnergyDataTable = CreateTotalEnergyGridDataTable(centralSystemResults);
			View.TotalEnergyDataTable = TotalEnergyDataTable;
		}

		private DataTable CreateTotalEnergyGridDataTable(DetailedCentralSystemResults centralSystemResults)
		{
			// Both columns are always created, so null results give an empty table that still has
			// its two columns.
			var totalEnergyGridDataTable = new DataTable();
			totalEnergyGridDataTable.Columns.Add(ColumnNameDescription, typeof(string));
			totalEnergyGridDataTable.Columns.Add(ColumnNameValue, typeof(double));

			if (centralSystemResults == null)
			{
				return totalEnergyGridDataTable;
			}

			var totalEnergyDataRow = totalEnergyGridDataTable.NewRow();
			totalEnergyDataRow[ColumnNameDescription] = DescriptionTotalHeating;
			// The total calculated period uses the full-period totals and every other
			// period uses the during-use totals. Values are rounded to whole numbers with banker's
			// rounding, so 12.5 becomes 12 and 13.5 becomes 14.
			totalEnergyDataRow[ColumnNameValue] = Math.Round(View.PeriodType == EnergyDemandPeriodType.TotalCalculatedPeriod
				? centralSystemResults.GetAggregatedHeatSupplyTotal()
				: centralSystemResults.GetAggregatedHeatSupplyTotalDuringUse());
			totalEnergyGridDataTable.Rows.Add(totalEnergyDataRow);

			totalEnergyDataRow = totalEnergyGridDataTable.NewRow();
			totalEnergyDataRow[ColumnNameDescription] = DescriptionTotalCooling;
			// Cooling uses the same period choice and rounding as heating; the period type is read
			// from the view when the table is built.
			totalEnergyDataRow[ColumnNameValue] = Math.Round(View.PeriodType == EnergyDemandPeriodType.TotalCalculatedPeriod
				? centralSystemResults.GetAggregatedColdSupplyTotal()
				: centralSystemResults.GetAggregatedColdSupplyTotalDuringUse());
			totalEnergyGridDataTable.Rows.Add(totalEnergyDataRow);

			totalEnergyDataRow = totalEnergyGridDataTable.NewRow();
			totalEnergyDataRow[ColumnNameDescription] = DescriptionTotalWaste;
			// Waste is the last of the three rows, which are always added in the order heating,
			// cooling, waste.
			totalEnergyDataRow[ColumnNameValue] = Math.Round(View.PeriodType == EnergyDemandPeriodType.TotalCalculatedPeriod
				? centralSystemResults.GetAggregatedWaste()
				: centralSystemResults.GetAggregatedWasteDuringUse());
			totalEnergyGridDataTable.Rows.Add(totalEnergyDataRow);

			return totalEnergyGridDataTable;
		}
	}
}
