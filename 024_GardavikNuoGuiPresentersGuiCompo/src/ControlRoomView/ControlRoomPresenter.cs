/*
 * Builds the control-room screen from two child grid presenters, one for distribution nets and one
 * for AHUs, both fed from the same project version. InitView refuses to run after disposal or a
 * second time, then creates and initializes each child, shows only the Delete standard button on
 * it, and notifies the view when that grid has nothing qualifying. Dispose releases both children
 * once, and only when disposing.
 */
using System;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    public class ControlRoomPresenter : Presenter<IControlRoomView>
    {
        private readonly ProjectVersion _projectVersion;
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;

        private bool _disposed;
        private bool _isViewInitialized;

        private DistributionGridListPresenter _distributionGridPresenter;
        private AhuGridListPresenter _ahuGridPresenter;

        public ControlRoomPresenter([NotNull] IControlRoomView view, [NotNull] ProjectVersion projectVersion, [NotNull] PluginModuleInfoContainer pluginModuleInfoContainer)
            : base(view)
        {
            _projectVersion = projectVersion;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            // A second call would build a new pair of children over the existing ones without
            // disposing them, so repeated initialization is rejected.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            InitializeDistributionGridPresenter();
            InitializeAhuGridPresenter();

            // The flag is set only after both children were built, so if a child's initialization
            // throws, the presenter still counts as uninitialized.
            _isViewInitialized = true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_distributionGridPresenter", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_ahuGridPresenter", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // The guard keeps the children from being disposed twice on repeated Dispose calls,
            // while base.Dispose still runs every time.
            if (!_disposed)
            {
                if (disposing)
                {
                    // The null-conditional calls cover disposal before InitView, when neither
                    // child has been created yet.
                    _distributionGridPresenter?.Dispose();
                    _ahuGridPresenter?.Dispose();
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void InitializeDistributionGridPresenter()
        {
            _distributionGridPresenter = new DistributionGridListPresenter(View.DistributionGridView, _projectVersion);
            _distributionGridPresenter.InitView();
            _distributionGridPresenter.StandardButtonVisible =
                Library.StandardButton.Delete;

            // HasRoomThermostat queries the distribution-net library again rather than reading the
            // grid rows; when no heating net uses room-thermostat control, the view is notified.
            if (!_distributionGridPresenter.HasRoomThermostat)
                View.DistributionHasNoRoomThermostat();
        }

        private void InitializeAhuGridPresenter()
        {
            _ahuGridPresenter = new AhuGridListPresenter(View.AhuGridView, _projectVersion, _pluginModuleInfoContainer);
            _ahuGridPresenter.InitView();
            _ahuGridPresenter.StandardButtonVisible =
                Library.StandardButton.Delete;

            // The view is notified only when the AHU presenter reports it has no control room.
            if (!_ahuGridPresenter.HasControlRoom)
                View.AhuHasNoControlRoom();
        }
    }
}
