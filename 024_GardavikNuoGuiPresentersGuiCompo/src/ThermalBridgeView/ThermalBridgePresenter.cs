/*
 * Hosts the thermal bridge list. InitView may run only once. It creates and initializes a child
 * grid-list presenter for the view's grid, sets which grid buttons show, and claims the New button
 * for itself. It then binds the view to the current project's thermal bridges. A New request adds
 * a thermal bridge, linked to the project's first EPG space, as one undo/redo step. Dispose
 * unhooks the grid's event and disposes the child.
 */
using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView
{
    public class ThermalBridgePresenter : Presenter<IThermalBridgeView>
    {
        private bool _isViewInitialized;
        private bool _disposed;

        private readonly IProjectManager _projectManager;
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;

        /// <summary>
        /// This field is null until InitView runs, and Dispose allows for that.
        /// </summary>
        private ThermalBridgeGridListPresenter _thermalBridgeGridPresenter;

        public ThermalBridgePresenter(IThermalBridgeView view, IProjectManager projectManager,
           PluginModuleInfoContainer pluginModuleInfoContainer)
            : base(view)
        {
            _projectManager = projectManager;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // If InitView never ran, there is no grid presenter and nothing to unsubscribe
                    // from.
                    if (_thermalBridgeGridPresenter != null && _thermalBridgeGridPresenter.View != null)
                    {
                        _thermalBridgeGridPresenter.View.NewItemRequested -= ThermalBridgeNewItemRequested;
                    }

                    _thermalBridgeGridPresenter?.Dispose();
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
            // The flag is set before the child is built, so an exception while building it still
            // blocks a second InitView.
            _isViewInitialized = true;
            InitializeThermalBridgeGridPresenter();
            // The current project version must exist, because it is not checked for null.
            View.SetThermalBridgeDataSource(_projectManager.CurrentProjectVersion.ThermalBridges);
        }

        private void InitializeThermalBridgeGridPresenter()
        {
            _thermalBridgeGridPresenter =
                CreateChild<ThermalBridgeGridListPresenter>(View.ThermalBridgeGridView, _projectManager,
                    _pluginModuleInfoContainer);
            _thermalBridgeGridPresenter.InitView();
            // Only New is handled externally, so the base grid
            // handles the other buttons.
            _thermalBridgeGridPresenter.StandardButtonVisible = StandardButton.New | StandardButton.Delete |
                                                  StandardButton.ExportToExcel;
            _thermalBridgeGridPresenter.StandardButtonHandlingExternally = StandardButton.New;
            _thermalBridgeGridPresenter.View.NewItemRequested += ThermalBridgeNewItemRequested;
        }

        private void ThermalBridgeNewItemRequested(object sender, EventArgs e)
        {
            // The add runs inside one undo/redo step named by the AddNewRow resource. Commit is
            // reached only if the add completes without throwing.
            using (UndoRedoManager.Instance.Start(ThermalBridgeGridListPresenterResources.AddNewRow))
            {
                var projectVersion = _projectManager.CurrentProjectVersion;
                // FirstOrDefault returns null when the project has no EPG spaces, and the new
                // bridge then starts without one.
                var thermalBridge = new ThermalBridge()
                {
                    EpgSpace = projectVersion.EpgSpaces.FirstOrDefault()
                };

                projectVersion.ThermalBridges.Add(thermalBridge);

                UndoRedoManager.Instance.Commit();
            }
        }
    }
}
