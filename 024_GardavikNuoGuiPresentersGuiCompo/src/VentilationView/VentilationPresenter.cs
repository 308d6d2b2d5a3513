/*
 * Drives the ventilation view. In building simulation input mode it creates two air-exchange
 * building part grids and two ventilation balance child presenters. It keeps both grids filled
 * with wrappers for the building parts of the room the view reports. A room change rebuilds the
 * wrappers, and a default-unit request switches each wrapper inside one undo/redo step. Each
 * completed undo/redo command rebuilds both grids' rows. In other input modes no children are
 * created and no handlers are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
	public class VentilationPresenter : Presenter<IVentilationView>
	{
		private readonly EventAggregator _eventAggregator;
		private readonly UndoRedoArea _undoRedoArea;
		/// <summary>
		/// Holds every child presenter created in InitView. Dispose disposes the non-null entries
		/// after unsubscribing.
		/// </summary>
		private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

		private bool _disposed;
		private bool _isViewInitialized;

		private AirExchangeBuildingPartsGridListPresenter _airExchangeBuildingPartsBuildingSimulationGridListPresenter;
		private AirExchangeBuildingPartsGridListPresenter _airExchangeBuildingPartsHeatLossGridListPresenter;

		private VentilationBalanceBuildingSimulationPresenter _ventilationBalanceBuildingSimulationPresenter;
		private VentilationBalanceHeatLossPresenter _ventilationBalanceHeatLossPresenter;

		public VentilationPresenter(IVentilationView view, EventAggregator eventAggregator, UndoRedoArea undoRedoArea)
			: base(view)
		{
			_eventAggregator = eventAggregator;
			_undoRedoArea = undoRedoArea;
		}

		public override void InitView()
		{
			ValidateNonDisposedState();

			// A second call throws instead of returning quietly. The disposed check runs first, so
			// a disposed presenter reports that condition instead.
			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			CreateAirExchangeBuildingPartsGridListPresenters();
			CreateVentilationBalancePresenters();

			// Called after both creation steps, whether or not they created any children.
			View.EndInitView();

			SubscribeToExternalEvents();

			_isViewInitialized = true;
		}

		/// <summary>
		/// This method is called when the underlying view is disposed.
		/// </summary>
		/// <param name="disposing">If false, it is called from finalizer.</param>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalEvents();

					foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
					{
						disposableControl.Dispose();
					}
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void CreateAirExchangeBuildingPartsGridListPresenters()
		{
			// Outside building simulation mode no grids are made, and both grid fields stay null.
			if (View.ComponentInputModeType != ComponentInputModeType.BuildingSimulation)
			{
				return;
			}

			_airExchangeBuildingPartsBuildingSimulationGridListPresenter =
				CreateChild<AirExchangeBuildingPartsGridListPresenter>(View.AirExchangeBuildingPartsBuildingSimulationGridListView);
			_airExchangeBuildingPartsBuildingSimulationGridListPresenter.InitView();
			_disposableControls.Add(_airExchangeBuildingPartsBuildingSimulationGridListPresenter);

			_airExchangeBuildingPartsHeatLossGridListPresenter =
				CreateChild<AirExchangeBuildingPartsGridListPresenter>(View.AirExchangeBuildingPartsHeatLossGridListView);
			_airExchangeBuildingPartsHeatLossGridListPresenter.InitView();
			_disposableControls.Add(_airExchangeBuildingPartsHeatLossGridListPresenter);
		}

		private void CreateVentilationBalancePresenters()
		{
			if (View.ComponentInputModeType != ComponentInputModeType.BuildingSimulation)
			{
				return;
			}

			_ventilationBalanceBuildingSimulationPresenter =
				CreateChild<VentilationBalanceBuildingSimulationPresenter>(View.VentilationBalanceBuildingSimulationView, _eventAggregator);
			_ventilationBalanceBuildingSimulationPresenter.InitView();
			_disposableControls.Add(_ventilationBalanceBuildingSimulationPresenter);

			_ventilationBalanceHeatLossPresenter = CreateChild<VentilationBalanceHeatLossPresenter>(View.VentilationBalanceHeatLossView, _eventAggregator);
			_ventilationBalanceHeatLossPresenter.InitView();
			_disposableControls.Add(_ventilationBalanceHeatLossPresenter);
		}

		private void SubscribeToExternalEvents()
		{
			if (View.ComponentInputModeType != ComponentInputModeType.BuildingSimulation)
			{
				return;
			}

			View.RoomChanged += ViewRoomChanged;
			View.DefaultUnitRequested += ViewOnDefaultUnitRequested;
			// Every CommandDone from this undo/redo area refreshes both grids, including the
			// command this class starts for the default-unit switch.
			_undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
		}

		private void UnsubscribeFromExternalEvents()
		{
			// Removal runs in every input mode, also when SubscribeToExternalEvents returned early
			// without adding handlers.
			View.RoomChanged -= ViewRoomChanged;
			View.DefaultUnitRequested -= ViewOnDefaultUnitRequested;
			_undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
		}

		private void ViewRoomChanged(object sender, RoomEventArgs e)
		{
			// ToList builds the wrappers once, so both grids and the default-unit step share the
			// same wrapper objects.
			AirExchangeBuildingParts = CreateAirExchangeBuildingParts(e.Room);
			_airExchangeBuildingPartsBuildingSimulationGridListPresenter.View.SetDataSource(AirExchangeBuildingParts);
			_airExchangeBuildingPartsHeatLossGridListPresenter.View.SetDataSource(AirExchangeBuildingParts);
		}

		private IEnumerable<AirExchangeBuildingPart> CreateAirExchangeBuildingParts(Room room)
		{
			return room.GetBuildingParts().Select(buildingPart => CreateAirExchangeBuildingPart(room, buildingPart)).ToList();
		}

		/// <summary>
		/// Virtual, so a derived class can change how each wrapper is built.
		/// </summary>
		internal virtual AirExchangeBuildingPart CreateAirExchangeBuildingPart(Room room, BuildingPart buildingPart)
		{
			return new AirExchangeBuildingPart(buildingPart, room);
		}

		internal IEnumerable<AirExchangeBuildingPart> AirExchangeBuildingParts { get; private set; }

		private void ViewOnDefaultUnitRequested(object sender, EventArgs e)
		{
			// Before the first room change there are no wrappers, and the request does nothing.
			if (AirExchangeBuildingParts == null)
				return;

			// All wrappers switch inside one started command, committed after the loop, so the
			// switch is recorded as a single undo/redo step.
			using (_undoRedoArea.Start(Resources.UndoRedoCommand_SwitchToDefaultUnit))
			{
				foreach (var airExchangeBuildingPart in AirExchangeBuildingParts)
				{
					airExchangeBuildingPart.SetDefaultUnit();
				}
				_undoRedoArea.Commit();
			}
		}

		private void UndoRedoAreaOnCommandDone(object sender, DomainModel.Library.UndoRedo.CommandDoneEventArgs commandDoneEventArgs)
		{
			RefreshAirExchangeGrids();
		}

		private void RefreshAirExchangeGrids()
		{
			// Both grids are rebuilt whichever command finished.
			_airExchangeBuildingPartsBuildingSimulationGridListPresenter.View.ReInitializeRows();
			_airExchangeBuildingPartsHeatLossGridListPresenter.View.ReInitializeRows();
		}
	}
}
