/*
 * Manages one air temperature curve grid. New and Delete are handled here, not by the base grid,
 * and each runs as its own step in the shared undo/redo area. New adds a point, resorts the grid
 * and selects the point. Delete removes the requested points but always keeps at least one.
 * CheckEnabledGridListButtons enables Delete only with more than one point and New only with fewer
 * than six. It runs again after undo and redo, and when the owning presenter's view updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
    public class TemperatureGridListPresenter : GridListPresenterBase<AirTemperatureCurvePoint>
    {
        #region Constructor

        public TemperatureGridListPresenter(ITemperatureGridListView view, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _undoRedoArea = undoRedoArea;

            // Only New and Delete are shown, and both are listed as externally handled; this class
            // handles them through the view's request events.
            StandardButtonVisible = StandardButton.New | StandardButton.Delete;
            StandardButtonHandlingExternally = StandardButton.New | StandardButton.Delete;
        }

        #endregion

        #region Properties

        public ITemperatureGridListView View
        {
            get { return (ITemperatureGridListView)base.View; }
        }

        #endregion

        #region Init

        public override void InitView()
        {
            base.InitView();

            SubscribeToExternalEvents();
            // The owner's view tells of its curves only once subscribed, after it opened: no curve yet, no New.
            CheckEnabledGridListButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes repeat Dispose calls skip unsubscribing while still passing
            // through to the base.
            if (_disposed == false)
            {
                UnsubscribeFromExternalEvents();

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handler

        private void TemperatureCurveViewNewItemRequested(object sender, EventArgs e)
        {
            // Adding, sorting and selecting run between Start and Commit, so undo removes the new
            // point in one step.
            using (_undoRedoArea.Start(TemperatureGridListPresenterResources.AddNewTemperaturePoint))
            {
                var item = (AirTemperatureCurvePoint)View.AirTemperatureCurvePoints.AddNew();
                // The grid is resorted before the point is made active, so the selection lands on
                // the point's sorted row.
                View.RefreshSort();

                View.SetActiveItem(item);
                View.SetSelectedItems(new ReadOnlyCollection<AirTemperatureCurvePoint>(new List<AirTemperatureCurvePoint> { item }));

                _undoRedoArea.Commit();
            }
        }

        private void TemperatureCurveViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            using (_undoRedoArea.Start(TemperatureGridListPresenterResources.DeleteTemperaturePoint))
            {
                IAssociationCollection<AirTemperatureCurvePoint> points = View.AirTemperatureCurvePoints;
                foreach (AirTemperatureCurvePoint point in e.Objects)
                {
                    // Stops once a single point remains. Example: with three points all selected,
                    // the first removal takes the count from 3 to 2, the second from 2 to 1, and
                    // the third sees 1 and breaks, so the last point stays.
                    if (points.Count == 1)
                    {
                        break;
                    }

                    points.Remove(point);
                }

                _undoRedoArea.Commit();
            }
        }

        private void UndoRedoAreaCommandDone(object sender, CommandDoneEventArgs e)
        {
            switch (e.CommandType)
            {
                // Commit needs no recheck here. Undo or Redo can change the point count behind the
                // grid, so the buttons are recalculated. Any other command type throws.
                case CommandType.Commit:
                    break;
                case CommandType.Undo:
                case CommandType.Redo:
                    CheckEnabledGridListButtons();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(@"CommandType");
            }
        }

        internal void CheckEnabledGridListButtons()
        {
            IAssociationCollection<AirTemperatureCurvePoint> temperatureCurvePoints = View.AirTemperatureCurvePoints;
            // Each block sets or clears only its own flag and leaves the others in
            // StandardButtonEnabled as they are. Example: 1 point gives Delete off and New on; 6
            // points give Delete on and New off; a null collection turns both off.
            if (temperatureCurvePoints != null && temperatureCurvePoints.Count > 1)
            {
                StandardButtonEnabled |= StandardButton.Delete;
            }
            else
            {
                StandardButtonEnabled &= ~StandardButton.Delete;
            }

            if (temperatureCurvePoints != null && temperatureCurvePoints.Count < 6)
            {
                StandardButtonEnabled |= StandardButton.New;
            }
            else
            {
                StandardButtonEnabled &= ~StandardButton.New;
            }
        }

        #endregion

        #region Subscribe/Unsubscribe

        private void SubscribeToExternalEvents()
        {
            // The undo area is shared with other presenters, so this handler must be removed in
            // Dispose to stop it reacting once this grid is gone.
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

        #region Fields

        private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;

        #endregion
    }
}
