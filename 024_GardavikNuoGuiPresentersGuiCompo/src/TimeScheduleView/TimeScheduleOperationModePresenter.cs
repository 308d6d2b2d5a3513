/*
 * Edits an operation-mode schedule through a child time-schedule grid presenter. InitView may run
 * only once. It creates the child for the view's schedule area, ends the view's initialization and
 * only then subscribes to events. On a view update, the schedule's data array is loaded into the
 * grid and the average text is refreshed. On a cell change, the grid data is written back to the
 * schedule as one undo/redo step and the average is refreshed. Dispose removes both subscriptions
 * and disposes the child.
 */
using System;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
    public class TimeScheduleOperationModePresenter : Presenter<ITimeScheduleOperationModeView>
    {
        private bool _isViewInitialized;
        private bool _disposed;
        /// <summary>
        /// This field is created in InitView, and the handlers rely on it being set.
        /// </summary>
        private TimeSchedulePresenter _timeSchedulePresenter;

        public TimeScheduleOperationModePresenter(ITimeScheduleOperationModeView view)
            : base(view) { }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;
            InitializeTimeSchedulePresenter();
            View.EndInitView();
            // The subscriptions come after EndInitView, so a ViewUpdated raised while the view
            // initializes is not handled here.
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _timeSchedulePresenter?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void InitializeTimeSchedulePresenter()
        {
            _timeSchedulePresenter =
                CreateChild<TimeSchedulePresenter>(View.TimeScheduleView);
        }

        private void TimeScheduleOperationModeViewUpdated(object sender, EventArgs e)
        {
            var operationModeSchedule = View.OperationModeSchedule;
            // With no schedule selected, the grid and the average text keep their current
            // contents.
            if (operationModeSchedule != null)
            {
                _timeSchedulePresenter.TimeScheduleData =
                    operationModeSchedule.GetScheduleDataArray();

                View.SetAveragePercentage(string.Format(
                    TimeSchedulePresenterResources.AverageFormat, operationModeSchedule.Percentage));
            }
        }

        private void TimeScheduleCellPercentageChanged(object sender, EventArgs e)
        {
            using (UndoRedoManager.Instance.Start(
                TimeSchedulePresenterResources.TimeScheduleChanged))
            {
                var operationModeSchedule = View.OperationModeSchedule;
                // This handler requires View.OperationModeSchedule to be non-null. It copies the
                // whole grid array back into the schedule, not only the changed cell.
                operationModeSchedule.SetScheduleData(_timeSchedulePresenter.TimeScheduleData);

                // Percentage is read after SetScheduleData, so the average reflects the edited
                // cells.
                View.SetAveragePercentage(string.Format(
                    TimeSchedulePresenterResources.AverageFormat, operationModeSchedule.Percentage));

                UndoRedoManager.Instance.Commit();
            }
        }

        private void SubscribeToExternalEvents()
        {
            View.ViewUpdated += TimeScheduleOperationModeViewUpdated;
            _timeSchedulePresenter.View.TimeScheduleCellPercentageChanged += TimeScheduleCellPercentageChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            View.ViewUpdated -= TimeScheduleOperationModeViewUpdated;

            // The child is null if InitView never ran. In that case only the view handler is
            // removed, and removing a handler that was never added does nothing.
            if (_timeSchedulePresenter != null)
            {
                _timeSchedulePresenter.View.TimeScheduleCellPercentageChanged -= TimeScheduleCellPercentageChanged;
            }
        }
    }
}
