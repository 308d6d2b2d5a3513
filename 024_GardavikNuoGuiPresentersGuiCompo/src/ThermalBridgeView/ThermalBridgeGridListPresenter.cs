/*
 * Configures a thermal bridge grid when its view is initialized. It binds the view's EPG space and
 * room sources to the current project version. It always hides the EPG space selection. It shows
 * the room selection only when the room-based ventilation module is licensed and active. It also
 * reports whether psi values follow a flat rate, read from the project's EPG calculation settings.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView
{
    public class ThermalBridgeGridListPresenter : GridListPresenterBase<ThermalBridge>
    {
        private bool _disposed;

        private readonly IProjectManager _projectManager;
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;

        public ThermalBridgeGridListPresenter(IThermalBridgeGridListView view, IProjectManager projectManager, PluginModuleInfoContainer pluginModuleInfoContainer)
            : base(view)
        {
            _projectManager = projectManager;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
        }

        /// <summary>
        /// The constructor passes an IThermalBridgeGridListView to the base, which is why this cast
        /// holds.
        /// </summary>
        public IThermalBridgeGridListView View => (IThermalBridgeGridListView)base.View;

        public override void InitView()
        {
            base.InitView();
            // CurrentProjectVersion is used without a null check, so a project version must be
            // loaded before InitView.
            View.EpgSpaceDataSource = _projectManager.CurrentProjectVersion.EpgSpaces;
            View.RoomDataSource = _projectManager.CurrentProjectVersion.Rooms;
            View.ShowEpgSpace(false);
            View.ShowRoom(ModuleIsLicensedAndUsed(CalculationModuleType.VentilationRoomBased));
        }

        /// <summary>
        /// This class releases nothing itself. It only records the flag and leaves the rest to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType) =>
            _pluginModuleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);

        internal bool PsiValueBasedOnFlatRate
        {
            get
            {
                var projectVersion = _projectManager.CurrentProjectVersion;
                // With no project version loaded, this returns true. Otherwise it returns the
                // flat-rate setting from the EPG calculation settings.
                return projectVersion == null || projectVersion.Settings.EpgCalculationSettings.PsiValueBasedOnFlatRate;
            }
        }
    }
}
