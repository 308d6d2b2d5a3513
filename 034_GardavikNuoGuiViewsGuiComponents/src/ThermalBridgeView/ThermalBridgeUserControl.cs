/*
 * Hosts a ThermalBridgeGridListUserControl docked in a panel and, at run time only, builds a
 * ThermalBridgePresenter from services resolved through ServiceLocator. The presenter reaches the
 * grid through ThermalBridgeGridView and supplies its rows through SetThermalBridgeDataSource.
 */
using System.Windows.Forms;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView;

using PresenterBase = Gardavik.Elements.Presenters.PresenterBase;


namespace Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView
{
    public partial class ThermalBridgeUserControl : UserControlBase, IThermalBridgeView
    {
        #region Constants, Externs and Types

        /// <summary>
        /// Created for every instance, even in design mode where it is never added to the panel,
        /// which is why Dispose disposes it by itself.
        /// </summary>
        private readonly ThermalBridgeGridListUserControl _grdThermalBridge = new ThermalBridgeGridListUserControl();

        #endregion // Constants, Externs and Types

        #region Constructors and Destructors

        public ThermalBridgeUserControl()
        {
            InitializeComponent();
            // In the designer no services are resolved, no presenter is made and the grid is not
            // added; the grid is added before the presenter is built, so it is already in place
            // when the presenter receives this view.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddThermalBridgeGridList();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                Presenter = new ThermalBridgePresenter(this, projectManager, moduleInfoContainer);
            }
            // The title is set in design mode as well as at run time.
            Text = ThermalBridgeUserControlResources.Title;
        }

        #endregion // Constructors and Destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _grdThermalBridge.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Add Controls

        /// <summary>
        /// Adds thermalBridge grid to the Panel
        /// </summary>
        private void AddThermalBridgeGridList()
        {
            SuspendLayout();

            pnlThermalBridge.ClientArea.Controls.Add(_grdThermalBridge);
            _grdThermalBridge.Dock = DockStyle.Fill;

            // Passing false resumes without forcing an immediate layout pass.
            ResumeLayout(false);
        }

        #endregion // Add Controls

        public IThermalBridgeGridListView ThermalBridgeGridView
        {
            get { return _grdThermalBridge; }
        }

        public void SetThermalBridgeDataSource(IAssociationCollection<ThermalBridge> dataSource)
        {
            // Forwards the collection to the grid's SetDataSource.
            _grdThermalBridge.SetDataSource(dataSource);
        }
    }
}
