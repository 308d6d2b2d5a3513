/*
 * Hosts the photovoltaic panel list. InitView binds the view to the project's panels, creates and
 * initialises the child grid presenter with the same project version and undo/redo area, and
 * subscribes to two aggregator events. InitView may run only once, and Dispose disposes the grid
 * presenter and unsubscribes. The selection-listener event switches the view's syncing with the
 * geometry selection on or off.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    public class PhotoVoltaicListPresenter : Elements.Presenters.Presenter<IPhotoVoltaicListView>
    {
        private bool _isViewInitialized;
        private bool _disposed;
        private readonly ProjectVersion _projectVersion;
        private readonly EventAggregator _eventAggregator;
        private readonly UndoRedoArea _undoRedoArea;
        private PhotoVoltaicGridListPresenter _pvPanelGridPresenter;
        
        public PhotoVoltaicListPresenter(
            IPhotoVoltaicListView view,
            ProjectVersion projectVersion,
            EventAggregator eventAggregator,
            UndoRedoArea undoRedoArea)
            : base(view)
        {
            _projectVersion = projectVersion;
            _eventAggregator = eventAggregator;
            _undoRedoArea = undoRedoArea;
        }

        /// <summary>
        /// Throws when disposed or on a second call. The flag is set before any work, so a call
        /// that fails partway cannot be repeated.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            View.SetPvPanelsDataSource(_projectVersion.Geometry.PvPanels);

            InitializeGridPresenter();
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Null-conditional because Dispose can run before InitView has created the
                    // grid presenter.
                    _pvPanelGridPresenter?.Dispose();

                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Subscribe(HandleSelectionListenerChangeRequestEvent);
            _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Subscribe(HandleShowGeometrySupportViewRequestEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<SelectionListenerChangeRequestEvent>().Unsubscribe(HandleSelectionListenerChangeRequestEvent);
            _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Unsubscribe(HandleShowGeometrySupportViewRequestEvent);
        }

        private void InitializeGridPresenter()
        {
            // The child gets the view's embedded grid view and is initialised before its standard
            // buttons are limited to Delete.
            _pvPanelGridPresenter = CreateChild<PhotoVoltaicGridListPresenter>(View.GridView, _projectVersion, _undoRedoArea);
            _pvPanelGridPresenter.InitView();
            _pvPanelGridPresenter.StandardButtonVisible = StandardButton.Delete;
        }

        /// <summary>
        /// Turning on adds the listeners and then pushes the current selection into the geometry;
        /// turning off only removes the listeners.
        /// </summary>
        private void HandleSelectionListenerChangeRequestEvent(bool turnedOn)
        {
            if (turnedOn)
            {
                View.AddSelectionListeners();
                View.SetSelectedInGeometry();
            }
            else
            {
                View.RemoveSelectionListeners();
            }
        }

        /// <summary>
        /// The payload is ignored.
        /// </summary>
        private void HandleShowGeometrySupportViewRequestEvent(object obj)
        {
            View?.ShowGeometrySupportView();
        }
    }
}
