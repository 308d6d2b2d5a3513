/*
 * Lets the user edit a water temperature curve's points in a grid and keeps the curve between one
 * and six points through the toolbar. The base grid list shows New and Delete, but this presenter
 * handles both itself. Each request runs as one undo/redo step on the given area and ends with
 * Commit. InitView must run before any handler fires, because it does the subscribing, and Dispose
 * removes the subscriptions again. Button states are recomputed on init and after each undo or
 * redo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
	/// <summary>
	/// The presenter for the water temperature grid list.
	/// </summary>
	public class WaterTemperatureGridListPresenter : GridListPresenterBase<WaterTemperatureCurvePoint>
	{
		#region Fields

		/// <summary>
		/// Undo scope for both edits; its CommandDone event also drives the button recheck.
		/// </summary>
		private readonly UndoRedoArea _undoRedoArea;
		private bool _disposed;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="undoRedoArea">The undoRedoArea.</param>
		public WaterTemperatureGridListPresenter(IWaterTemperatureGridListView view, UndoRedoArea undoRedoArea)
			: base(view)
		{
			_undoRedoArea = undoRedoArea;
			StandardButtonVisible = StandardButton.New | StandardButton.Delete;
			// Both buttons raise NewItemRequested/DeleteItemsRequested for the handlers below
			// instead of being handled by the base grid presenter.
			StandardButtonHandlingExternally = StandardButton.New | StandardButton.Delete;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the view.
		/// </summary>
		public new IWaterTemperatureGridListView View => (IWaterTemperatureGridListView)base.View;

		#endregion

		#region Public methods

		/// <summary>
		/// Initializes the view.
		/// </summary>
		public override void InitView()
		{
			base.InitView();
			SubscribeToExternalEvents();
			// The owner's view tells of its curves only once subscribed, after it opened: no curve yet, no New.
			CheckEnabledGridListButtons();
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and 
		/// unmanaged resources; <c>false</c> to release only unmanaged 
		/// resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls unsubscribe only once; unsubscribing happens whether or
			// not disposing is true.
			if (!_disposed)
			{
				UnsubscribeFromExternalEvents();

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region EventHandlers

		private void TemperatureCurveViewNewItemRequested(object sender, EventArgs e)
		{
			// Adding, re-sorting and selecting the new point are grouped as one undoable step
			// named by the resource text.
			using (_undoRedoArea.Start(WaterTemperatureGridListPresenterResources.AddNewTemperaturePoint))
			{
				WaterTemperatureCurvePoint waterTemperatureCurvePoint = (WaterTemperatureCurvePoint)View.WaterTemperatureCurvePoints.AddNew();
				// Re-sorts first so the new point sits in its sorted row before it is made active
				// and selected.
				View.RefreshSort();
				View.SetActiveItem(waterTemperatureCurvePoint);
				View.SetSelectedItems(new ReadOnlyCollection<WaterTemperatureCurvePoint>(new List<WaterTemperatureCurvePoint>
				{
					waterTemperatureCurvePoint
				}));
				_undoRedoArea.Commit();
			}
		}

		private void TemperatureCurveViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
		{
			using (_undoRedoArea.Start(WaterTemperatureGridListPresenterResources.DeleteTemperaturePoint))
			{
				var waterTemperatureCurvePoints = View.WaterTemperatureCurvePoints;
				// Removal stops once one point is left, so the curve never empties: deleting all 3
				// of 3 points removes the first two and keeps the third.
				foreach (WaterTemperatureCurvePoint point in e.Objects.Cast<WaterTemperatureCurvePoint>())
				{
					if (waterTemperatureCurvePoints.Count == 1)
						break;
					waterTemperatureCurvePoints.Remove(point);
				}

				_undoRedoArea.Commit();
			}
		}

		/// <summary>
		/// Only Undo and Redo recheck the buttons, since they can change the point count; any
		/// command type not listed here throws.
		/// </summary>
		private void UndoRedoAreaCommandDone(object sender, CommandDoneEventArgs e)
		{
			switch (e.CommandType)
			{
				case CommandType.Undo:
				case CommandType.Redo:
					CheckEnabledGridListButtons();
					break;

				case CommandType.Commit:
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(e.CommandType));
			}
		}

		/// <summary>
		/// Delete needs more than one point and New needs fewer than six, so 1 point disables
		/// Delete and 6 points disable New; with no collection both are off.
		/// </summary>
		internal void CheckEnabledGridListButtons()
		{
			var waterTemperatureCurvePoints = View.WaterTemperatureCurvePoints;
			if (waterTemperatureCurvePoints != null && waterTemperatureCurvePoints.Count > 1)
				StandardButtonEnabled |= StandardButton.Delete;
			else
				StandardButtonEnabled &= ~StandardButton.Delete;

			if (waterTemperatureCurvePoints != null && waterTemperatureCurvePoints.Count < 6)
				StandardButtonEnabled |= StandardButton.New;
			else
				StandardButtonEnabled &= ~StandardButton.New;
		}

		#endregion

		#region Private methods

		private void SubscribeToExternalEvents()
		{
			_undoRedoArea.CommandDone += UndoRedoAreaCommandDone;
			View.NewItemRequested += TemperatureCurveViewNewItemRequested;
			View.DeleteItemsRequested += TemperatureCurveViewDeleteItemsRequested;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_undoRedoArea.CommandDone -= UndoRedoAreaCommandDone;
			View.NewItemRequested -= TemperatureCurveViewNewItemRequested;
			View.DeleteItemsRequested -= TemperatureCurveViewDeleteItemsRequested;
		}

		#endregion
	}
}
