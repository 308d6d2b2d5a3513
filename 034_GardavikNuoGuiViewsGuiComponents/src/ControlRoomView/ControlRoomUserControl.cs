/*
 * Builds a two-column panel with a distribution grid and an AHU grid, each docked in a panel in
 * the top row of its own table, with a bottom row holding a grey fallback message. Outside design
 * mode, the constructor docks both grids, points every control at one help topic, creates the
 * presenter from the current project version and module info, and then narrows the columns to
 * match the active modules. DistributionHasNoRoomThermostat and AhuHasNoControlRoom swap a grid
 * for its message by moving the percent heights between the two rows.
 */
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView;

namespace Gardavik.NuoGui.Views.GuiComponents.ControlRoomView
{
    public partial class ControlRoomUserControl : UserControlBase, IControlRoomView
    {
        private readonly AhuGridListUserControl _grdAhu = new AhuGridListUserControl();
        private readonly DistributionGridListUserControl _grdDistribution = new DistributionGridListUserControl();
        private const string HelpKeywordControlRoom = "!Documents/regelvertrek.htm";

        public ControlRoomUserControl()
        {
            InitializeComponent();

            // In the designer only the generated layout is built; grids, help, the presenter and
            // the column choice are all skipped.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddDistributionGridList();
                AddAhuGridList();
                // Runs after both grids are added, so the recursion also reaches the grids' own
                // child controls.
                SetHelpProviders(this);

                var projectVersion = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
                var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                Presenter = new ControlRoomPresenter(this, projectVersion, moduleInfoContainer);

                DetermineComponentDependencies(moduleInfoContainer);
                Text = ControlRoomUserControlResources.Title;
            }
        }

        public IDistributionGridListView DistributionGridView => _grdDistribution;
        public IAhuGridListView AhuGridView => _grdAhu;

        public void DistributionHasNoRoomThermostat()
        {
            SuspendLayout();
            _grdDistribution.Visible = false;
            pnlDistribution.Visible = false;
            tblNoRoomThermostatDistribution.Visible = true;
            // Both rows use Percent sizing, so 0/100 gives the message the whole height, the
            // reverse of what AddDistributionGridList sets.
            tblDistribution.RowStyles[0].Height = 0;
            tblDistribution.RowStyles[1].Height = 100;
            lblNoRoomThermostatDistribution1.Visible = true;
            lblNoRoomThermostatDistribution2.Visible = true;
            lblNoRoomThermostatDistribution3.Visible = true;
            ResumeLayout(false);
        }

        public void AhuHasNoControlRoom()
        {
            SuspendLayout();
            _grdAhu.Visible = false;
            pnlAhu.Visible = false;
            tblNoControlRoomAhu.Visible = true;
            tblAhu.RowStyles[0].Height = 0;
            tblAhu.RowStyles[1].Height = 100;
            lblNoControlRoomAhu1.Visible = true;
            lblNoControlRoomAhu2.Visible = true;
            lblNoControlRoomAhu3.Visible = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Example: with the AHU module off, the first column gets 100 and the early return skips
        /// the heat-loss check. With AHU on and heat loss off, the second column gets 100. With
        /// both on, the 50/50 split from the designer stays.
        /// </summary>
        private void DetermineComponentDependencies(PluginModuleInfoContainer moduleInfoContainer)
        {
            var showAirHandlling = moduleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.AirHandlingUnitComponents);
            var showClimateControl = moduleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.HeatLossCalculation);

            if (!showAirHandlling)
            {
                tblControlRoom.ColumnStyles[0].Width = 100;
                tblControlRoom.ColumnStyles[1].Width = 0;
                return;
            }
            if (!showClimateControl)
            {
                tblControlRoom.ColumnStyles[0].Width = 0;
                tblControlRoom.ColumnStyles[1].Width = 100;
            }
        }

        #region GridsLists

        private void AddDistributionGridList()
        {
            SuspendLayout();
            pnlDistribution.ClientArea.Controls.Add(_grdDistribution);
            _grdDistribution.Dock = DockStyle.Fill;
            // Restates the top-row-only split so the grid fills the table until
            // DistributionHasNoRoomThermostat reverses it.
            tblDistribution.RowStyles[0].Height = 100;
            tblDistribution.RowStyles[1].Height = 0;
            ResumeLayout(false);
        }

        private void AddAhuGridList()
        {
            SuspendLayout();
            pnlAhu.ClientArea.Controls.Add(_grdAhu);
            _grdAhu.Dock = DockStyle.Fill;
            tblAhu.RowStyles[0].Height = 100;
            tblAhu.RowStyles[1].Height = 0;
            ResumeLayout(false);
        }

        #endregion

        #region Help

        /// <summary>
        /// Depth-first, so children are handled before their parent, and nested client areas are
        /// covered too.
        /// </summary>
        private void SetHelpProviders(Control parentControl)
        {
            foreach (Control ctlr in parentControl.Controls)
            {
                SetHelpProviders(ctlr);
            }
            SetHelpProvider(parentControl);
        }

        private void SetHelpProvider(Control control)
        {
            // Clears the ShowHelp value loaded from resources before every control is set to open
            // the same help topic.
            helpProvider1.ResetShowHelp(control);
            helpProvider1.SetHelpNavigator(control, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(control, HelpKeywordControlRoom);
        }

        #endregion
    }
}
