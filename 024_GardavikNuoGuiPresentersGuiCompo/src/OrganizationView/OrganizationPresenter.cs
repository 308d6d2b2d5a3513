/*
 * Presents the organisation view. It builds a child grid presenter for internal heat gain groups
 * and fills the view with four library lists: persons, equipment, lighting and fraction schedules.
 * The lists come from the central library or from the current project version, depending on the
 * view's input mode. Outside central library mode, a change in one of those libraries re-sends
 * that list to the view. A heat-loss method change event from the event aggregator makes the view
 * refresh its data. Dispose removes these subscriptions and disposes the child presenter.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView
{
	using System;
	using System.Collections.Specialized;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	using JetBrains.Annotations;

	using Gardavik.Elements.Common;
	using Gardavik.Elements.Presenters;
	using Gardavik.NuoGui.DomainModel.Interfaces;
	using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
	using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.NuoGui.Presenters.Library;
	using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;

	/// <summary>
	///  Presenter for the <see cref="IOrganizationView"/>.
	/// </summary>
	public class OrganizationPresenter : Presenter<IOrganizationView>
	{
		[NotNull] private readonly EventAggregator _eventAggregator;
		[NotNull] private readonly IProjectManager _projectManager;
		[NotNull] private readonly UndoRedoArea _undoRedoArea;
		private bool _disposed;

		/// <summary>
		/// The child presenter is created in InitView and also kept in _disposableControls, which
		/// is how it gets disposed.
		/// </summary>
		private InternalHeatGainGroupGridListPresenter _internalHeatGainGroupGridListPresenter;
		private bool _isViewInitialized;

		/// <summary>
		/// List with controls which should be disposed.
		/// </summary>
		private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

		/// <summary>
		/// Initializes a new instance of the <see cref="OrganizationPresenter"/> class.
		/// </summary>
		/// <param name="view">View associated with this presenter.</param>
		/// <param name="projectManager">Project manager instance.</param>
		/// <param name="eventAggregator">Event aggregator.</param>
		/// <param name="undoRedoArea">UndoRedo area of the project.</param>
		public OrganizationPresenter(
			[NotNull] IOrganizationView view,
			[NotNull] IProjectManager projectManager,
			[NotNull] EventAggregator eventAggregator,
			[NotNull] UndoRedoArea undoRedoArea)
			: base(view)
		{
			_projectManager = projectManager;
			_eventAggregator = eventAggregator;
			_undoRedoArea = undoRedoArea;
		}

		/// <summary>
		/// Gets the current heatloss calculation method used, is set to the 
		/// <c>HeatLossCalculationMethod.Method2017</c> 
		/// if the <c>_projectManager.CurrentProjectVersion</c> is <c>null</c>.
		/// </summary>
		[UsedImplicitly]
		public HeatLossCalculationMethod HeatLossCalculationMethod =>
			_projectManager.CurrentProjectVersion != null
				? _projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod
				: HeatLossCalculationMethod.Method2017;

		/// <summary>
		/// Gets the current heatloss calculation detail used, is set to the 
		/// <c>HeatLossCalculationDetail.RoomLevel</c> 
		/// if the <c>_projectManager.CurrentProjectVersion</c> is <c>null</c>.
		/// </summary>
		[UsedImplicitly]
		public HeatLossCalculationDetail HeatLossCalculationDetail =>
			_projectManager.CurrentProjectVersion != null
				? _projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationDetail
				: HeatLossCalculationDetail.RoomLevel;

		/// <summary>
		/// The library source is chosen again on every access, so each caller reads the libraries
		/// that match the view's current input mode.
		/// </summary>
		private Libraries Libraries
		{
			get
			{
				return View.ComponentInputModeType == ComponentInputModeType.CentralLibrary
				           ? _projectManager.CentralLibrary.Libraries
				           : _projectManager.CurrentProjectVersion.Libraries;
			}
		}

		/// <summary>
		/// Initializes the view.
		/// </summary>
		public override void InitView()
		{
			ValidateNonDisposedState();

			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// The child presenter is created and initialized before the view is filled and ended.
			CreateInternalHeatGainGroupGridListPresenter();

			View.SetIhgPersonsLibraryItems(Libraries.IhgPersonsLibrary);
			View.SetIhgEquipmentLibraryItems(Libraries.IhgEquipmentLibrary);
			View.SetIhgLightingLibraryItems(Libraries.IhgLightingLibrary);
			View.SetFractionScheduleLibraryItems(Libraries.FractionScheduleLibrary);

			View.EndInitView();

			// Subscribing after EndInitView means the handlers only react to changes made once the
			// view is set up.
			SubscribeToExternalEvents();

			_isViewInitialized = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalEvents();

					// This runs only when disposing, and null entries are skipped.
					foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
					{
						disposableControl.Dispose();
					}
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void CreateInternalHeatGainGroupGridListPresenter()
		{
			// The child receives the view's embedded grid view and the shared undo/redo area,
			// which it uses for its add and delete steps.
			_internalHeatGainGroupGridListPresenter = CreateChild<InternalHeatGainGroupGridListPresenter>(View.InternalHeatGainGroupGridListView, _undoRedoArea);
			_internalHeatGainGroupGridListPresenter.InitView();
			_disposableControls.Add(_internalHeatGainGroupGridListPresenter);
		}

		private void LibraryCollectionChanged(object sender, [NotNull] NotifyCollectionChangedEventArgs e)
		{
			// Add or Remove re-sends the whole list whose collection is the sender, compared by
			// reference; a sender matching none of the four is ignored.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Remove:
					if (sender == Libraries.IhgPersonsLibrary)
					{
						View.SetIhgPersonsLibraryItems(Libraries.IhgPersonsLibrary);
					}
					else if (sender == Libraries.IhgEquipmentLibrary)
					{
						View.SetIhgEquipmentLibraryItems(Libraries.IhgEquipmentLibrary);
					}
					else if (sender == Libraries.IhgLightingLibrary)
					{
						View.SetIhgLightingLibraryItems(Libraries.IhgLightingLibrary);
					}
					else if (sender == Libraries.FractionScheduleLibrary)
					{
						View.SetFractionScheduleLibraryItems(Libraries.FractionScheduleLibrary);
					}

					break;
				// Move and Reset leave the view unchanged; the only remaining action, Replace,
				// reaches the default branch and throws.
				case NotifyCollectionChangedAction.Move:
				case NotifyCollectionChangedAction.Reset:
					break;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, e.Action));
			}
		}

		private void HeatLossCalculationMethodChangedEventHandler(string type)
		{
			// The event's string argument is not used; any change makes the view reload its
			// organisation data.
			View.UpdateOrganizationData();
		}

		/// <summary>
		/// Subscribes the external events.
		/// </summary>
		private void SubscribeToExternalEvents()
		{
			_eventAggregator.GetEvent<AirHandlingView.HeatLossCalculationMethodChangedEvent>().Subscribe(HeatLossCalculationMethodChangedEventHandler);

			// Library change handlers are attached only outside central library mode, while the
			// aggregator event is subscribed in both modes.
			if (View.ComponentInputModeType != ComponentInputModeType.CentralLibrary)
			{
				Libraries.IhgPersonsLibrary.CollectionChanged += LibraryCollectionChanged;
				Libraries.IhgEquipmentLibrary.CollectionChanged += LibraryCollectionChanged;
				Libraries.IhgLightingLibrary.CollectionChanged += LibraryCollectionChanged;
				Libraries.FractionScheduleLibrary.CollectionChanged += LibraryCollectionChanged;
			}
		}

		/// <summary>
		/// Unsubscribes the external events.
		/// </summary>
		private void UnsubscribeFromExternalEvents()
		{
			_eventAggregator.GetEvent<AirHandlingView.HeatLossCalculationMethodChangedEvent>().Unsubscribe(HeatLossCalculationMethodChangedEventHandler);

			// Handlers are removed from whatever collections Libraries returns now, so this
			// matches the subscription only while the input mode and current project version are
			// the same as when InitView ran.
			if (View.ComponentInputModeType != ComponentInputModeType.CentralLibrary)
			{
				Libraries.IhgPersonsLibrary.CollectionChanged -= LibraryCollectionChanged;
				Libraries.IhgEquipmentLibrary.CollectionChanged -= LibraryCollectionChanged;
				Libraries.IhgLightingLibrary.CollectionChanged -= LibraryCollectionChanged;
				Libraries.FractionScheduleLibrary.CollectionChanged -= LibraryCollectionChanged;
			}
		}
	}
}
