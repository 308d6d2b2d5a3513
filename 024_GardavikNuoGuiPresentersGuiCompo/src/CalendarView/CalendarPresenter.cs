/*
 * Drives a calendar screen by binding its view to the current project's calendar library item and
 * climate simulation summary, then building two child grid presenters for holiday and day-off
 * periods. The grids handle Delete and ClearFilters themselves but raise NewItemRequested for New,
 * which this presenter answers by appending a PeriodData to the matching list inside an undo/redo
 * transaction. Child presenters are kept in a list and disposed with this one after their events
 * are unhooked. InitView may run only once.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.CalendarView
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Gardavik.Elements.Presenters;

	using Gardavik.NuoGui.DomainModel.Components;
	using Gardavik.NuoGui.DomainModel.Interfaces;
	using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
	using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
	using Gardavik.NuoGui.Presenters.Library;

	public class CalendarPresenter : Presenter<ICalendarView>
	{
		#region Private Variables

		/// <summary>
		/// Handlers read CurrentProjectVersion when they fire, so new rows go into whichever
		/// version is current at that moment.
		/// </summary>
		private readonly IProjectManager _projectManager;
		private bool _isViewInitialized;
		private GridListPresenterBase<PeriodData> _holidayPresenter;
		private GridListPresenterBase<PeriodData> _dayOffPresenter;
		private bool _disposed = false;
		/// <summary>
		/// Every child grid presenter is added here so that Dispose can release it.
		/// </summary>
		private readonly List<PresenterBase> _presenters = new List<PresenterBase>();
		#endregion

		#region CTOR and init

		public CalendarPresenter(ICalendarView view, IProjectManager projectManager)
			: base(view)
		{
			_projectManager = projectManager;
		}

		/// <summary>
		/// Handlers are unhooked before the children are disposed; the null checks cover disposal
		/// before InitView has run. Repeat calls skip the cleanup but still reach the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_holidayPresenter != null)
					{
						_holidayPresenter.View.NewItemRequested -= HolidayViewNewItemRequested;
					}

					if (_dayOffPresenter != null)
					{
						_dayOffPresenter.View.NewItemRequested -= DayOffViewNewItemRequested;
					}

					foreach (PresenterBase _presenter in _presenters)
					{
						_presenter?.Dispose();
					}
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		public override void InitView()
		{
			ValidateNonDisposedState();
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// The flag is set before any binding, so if a later step throws, another InitView call
			// still fails as already initialized.
			_isViewInitialized = true;
			
			View.SetCalendarDataSource(_projectManager.CurrentProjectVersion.CalendarLibraryItem);
			View.SetClimateDataSource(_projectManager.CurrentProjectVersion.Environment.Climate.ClimateBuildingSimulation.Summary);

			InitializeHolidayPresenter();
			InitializeDayOffPresenter();
		}

		private void InitializeHolidayPresenter()
		{
			_holidayPresenter = CreateChild<GridListPresenterBase<PeriodData>>(View.HolidayView);
			_holidayPresenter.InitView();
			_presenters.Add(_holidayPresenter);
			_holidayPresenter.StandardButtonVisible = StandardButton.New | StandardButton.Delete | StandardButton.ClearFilters;
			// Add is handled here rather than by the grid, so that every new entry gets an undo
			// step and default dates. Delete and ClearFilters stay with the grid.
			_holidayPresenter.StandardButtonHandlingExternally = StandardButton.New;
			// Unsubscribed again in Dispose.
			_holidayPresenter.View.NewItemRequested += HolidayViewNewItemRequested;
		}

		private void InitializeDayOffPresenter()
		{
			_dayOffPresenter = CreateChild<GridListPresenterBase<PeriodData>>(View.DayOffView);
			_dayOffPresenter.InitView();
			_presenters.Add(_dayOffPresenter);
			_dayOffPresenter.StandardButtonVisible = StandardButton.New | StandardButton.Delete | StandardButton.ClearFilters;
			_dayOffPresenter.StandardButtonHandlingExternally = StandardButton.New;
			_dayOffPresenter.View.NewItemRequested += DayOffViewNewItemRequested;
		}
		#endregion

		#region EventHandlers

		private void HolidayViewNewItemRequested(object sender, EventArgs e)
		{
			using (UndoRedoManager.Instance.Start(CalendarPresenterResources.AddNewItem))
			{
				// The library item must be a NamedItem<CalendarData> and its holiday list an
				// IBindingList, otherwise the casts throw. AddNew both creates the row and appends
				// it to the list, so the insertion is recorded in the open transaction. Commit is
				// reached only if no exception occurs first.
				DefaultPeriodData((PeriodData)((IBindingList)((NamedItem<CalendarData>)_projectManager.CurrentProjectVersion.CalendarLibraryItem).Data.HolidayData.PeriodData).AddNew());
				UndoRedoManager.Instance.Commit();
			}
		}

		private void DayOffViewNewItemRequested(object sender, EventArgs e)
		{
			using (UndoRedoManager.Instance.Start(CalendarPresenterResources.AddNewItem))
			{
				// Same path as the holiday handler, but the row goes into the day-off list.
				DefaultPeriodData((PeriodData)((IBindingList)((NamedItem<CalendarData>)_projectManager.CurrentProjectVersion.CalendarLibraryItem).Data.DayOffData.PeriodData).AddNew());
				UndoRedoManager.Instance.Commit();
			}
		}

		private void DefaultPeriodData(PeriodData periodData)
		{
			// AddNew may return null, in which case no dates are set.
			if (periodData != null)
			{
				DateTime start = _projectManager.CurrentProjectVersion.Environment.Climate.ClimateBuildingSimulation.Summary.PeriodStart;
				
				// Default the dates to the start of the simulation period.
				periodData.PeriodStart = start;
				// Both ends get the same value, so a new row is a zero-length period at the
				// simulation start until the user edits it.
				periodData.PeriodEnd = start;
			}
		}
		#endregion
	}
}
