/*
 * Wraps the editing of a ClusterConfiguration in an undo/redo transaction that a view drives.
 * EditClusterConfiguration opens a transaction on the UndoRedoArea, stores the configuration and
 * passes it to the view. InitView must run before any edit, because it subscribes to the view's
 * Finished event. When the view finishes, the area is committed if the result is true, and the
 * transaction handle is disposed in either case. Dispose unhooks the view and disposes any handle
 * that is still open.
 */
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ClusterConfiguratorPresenter : Presenter<IClusterConfiguratorView>
    {
        private readonly UndoRedoArea _undoRedoArea;

        private ClusterConfiguration? _clusterConfiguration;

        private bool _disposed;

        /// <summary>
        /// Handle returned by UndoRedoArea.Start. It is set by EditClusterConfiguration and cleared
        /// again when the view finishes.
        /// </summary>
        private IDisposable? _undoRedoCommand;

        public ClusterConfiguratorPresenter(IClusterConfiguratorView view, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _undoRedoArea = undoRedoArea;
        }

        // HINT: This constructor is needed for the mocking framework.
        internal ClusterConfiguratorPresenter()
            : this(default, default)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (View != null)
                    {
                        View.Finished -= ViewOnFinished;
                    }

                    _undoRedoCommand?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        public virtual ClusterConfiguration? ClusterConfiguration => _clusterConfiguration;

        public override void InitView()
        {
            ValidateNonDisposedState();
            // Without this handler, a started transaction would be neither committed nor closed.
            View.Finished += ViewOnFinished;
        }

        public virtual void EditClusterConfiguration(ClusterConfiguration clusterConfiguration)
        {
            if (clusterConfiguration == null)
            {
                throw new ArgumentNullException(nameof(clusterConfiguration));
            }

            // The transaction is opened before the view receives the configuration.
            _undoRedoCommand = _undoRedoArea.Start(Resources.ClusterConfiguratorPresenter_EditClusterConfiguration);
            SetClusterConfiguration(clusterConfiguration);
        }

        private void SetClusterConfiguration(ClusterConfiguration? clusterConfiguration)
        {
            _clusterConfiguration = clusterConfiguration;
            View.SetClusterConfiguration(_clusterConfiguration);
        }

        private void ViewOnFinished(object sender, BoolEventArgs e)
        {
            // A false result skips Commit; the handle is still disposed below.
            if (e.Value)
            {
                _undoRedoArea.Commit();
            }

            _undoRedoCommand!.Dispose();
            // Clearing the field lets Dispose tell that no edit is in progress any more.
            _undoRedoCommand = null;
        }
    }
}
