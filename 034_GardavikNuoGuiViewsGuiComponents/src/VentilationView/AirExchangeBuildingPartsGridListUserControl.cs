/*
 * Lists air exchange building parts in a grid set up in one of two modes chosen at construction:
 * building simulation or heat loss. When the grid lays out its columns, it adds an unbound
 * edit-button column, formats the area column, and sets captions, visible columns and sort
 * comparers for that mode. Clicking a row's edit button opens a modal form for that part. After
 * the form closes, the grid reloads its row data and the nearest enclosing VentilationUserControl
 * recalculates the ventilation balance for the mode's calculation module.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.GuiComponents.VentilationView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;
using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;

namespace Gardavik.NuoGui.Views.GuiComponents.VentilationView
{
    public partial class AirExchangeBuildingPartsGridListUserControl : GridListTControl<AirExchangeBuildingPart>, IAirExchangeBuildingPartsGridListView
    {
        /// <summary>
        /// Mode flag. It picks the column set, is passed on to the edit form, and selects which
        /// calculation module is recalculated.
        /// </summary>
        private readonly bool _airExchangeBuildingPartsForBuildingSimulation;
        /// <summary>
        /// Key of the added button column. Its header caption is set to empty in both modes.
        /// </summary>
        private const string UnboundEditKey = "UnboundEdit";
        /// <summary>
        /// Shows area with at least one integer digit and at most two decimal places.
        /// </summary>
        private const string AreaFormat = "##0.#0";
        private IContainer components;

        public AirExchangeBuildingPartsGridListUserControl(bool airExchangeBuildingPartsForBuildingSimulation)
        {
            // Stored before InitializeComponent, which wires GrdListInitializeLayout, the handler
            // that reads this flag.
            _airExchangeBuildingPartsForBuildingSimulation = airExchangeBuildingPartsForBuildingSimulation;

            InitializeComponent();

            // Lets header clicks sort by several columns at once; the comparers set during layout
            // decide how those columns compare.
            grdList.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the first band is configured, since the designer limits the grid to a band
            // depth of one.
            var columns = e.Layout.Bands[0].Columns;
            // The button column is added first so the caption and visibility calls below can find
            // its key.
            AddImageColumn(columns, UnboundEditKey);

            // Indexing by key expects the bound type to expose an Area column.
            columns["Area"].Format = AreaFormat;

            if (_airExchangeBuildingPartsForBuildingSimulation)
            {
                SetColumnPropertiesForBuildingSimulation();
            }
            else
            {
                SetColumnPropertiesForHeatLoss();
            }
        }

        private void SetColumnPropertiesForBuildingSimulation()
        {
            // Eight columns. The conditional night ventilation caption spans two header lines
            // joined by a newline.
            SetHeaderCaption(new Dictionary<string, string>
            {
                { UnboundEditKey, string.Empty },
                { "Name", AirExchangeBuildingPartsGridListUserControlResources.BuildingPart },
                { "Area", AirExchangeBuildingPartsGridListUserControlResources.Area },
                { "OtherSide", AirExchangeBuildingPartsGridListUserControlResources.OtherSide },
                { "NetSupplyFlowRateDay", AirExchangeBuildingPartsGridListUserControlResources.NetSupplyFlowRateDay },
                { "NetSupplyFlowRateNight", AirExchangeBuildingPartsGridListUserControlResources.NetSupplyFlowRateNight },
                { "NetSupplyFlowRateNightVentilation", AirExchangeBuildingPartsGridListUserControlResources.NetSupplyFlowRateNight + "\n" + AirExchangeBuildingPartsGridListUserControlResources.Conditional },
                { "ExchangeFlowRate", AirExchangeBuildingPartsGridListUserControlResources.ExchangeFlowRate }
            });

            SetColumnsVisible(new List<string> { UnboundEditKey, "Name", "Area", "OtherSide", "NetSupplyFlowRateDay", "NetSupplyFlowRateNight", "NetSupplyFlowRateNightVentilation", "ExchangeFlowRate" });

            // One comparer instance is shared by all four flow rate columns.
            var comparer = new AlphaNumericStringGridCellComparer();
            SetColumnsSortComparer(new Dictionary<string, IComparer>
            {
                { "NetSupplyFlowRateDay", comparer },
                { "NetSupplyFlowRateNight", comparer },
                { "NetSupplyFlowRateNightVentilation", comparer },
                { "ExchangeFlowRate", comparer }
            });
        }

        private void SetColumnPropertiesForHeatLoss()
        {
            // Heat loss mode shows a single net supply flow rate instead of the day, night and
            // exchange rates.
            SetHeaderCaption(new Dictionary<string, string>
            {
                { UnboundEditKey, string.Empty },
                { "Name", AirExchangeBuildingPartsGridListUserControlResources.BuildingPart },
                { "Area", AirExchangeBuildingPartsGridListUserControlResources.Area },
                { "OtherSide", AirExchangeBuildingPartsGridListUserControlResources.OtherSide },
                { "NetSupplyFlowRate", AirExchangeBuildingPartsGridListUserControlResources.NetSupplyFlowRate }
            });

            SetColumnsVisible(new List<string> { UnboundEditKey, "Name", "Area", "OtherSide", "NetSupplyFlowRate" });

            SetColumnsSortComparer(new Dictionary<string, IComparer>
            {
                { "NetSupplyFlowRate", new AlphaNumericStringGridCellComparer() }
            });
        }

        private void GrdListClickCellButton(object sender, CellEventArgs e)
        {
            // Group-by rows and child rows are skipped, so only top-level data rows are cast to
            // AirExchangeBuildingPart.
            if (!e.Cell.Row.IsGroupByRow && !e.Cell.Row.HasParent())
            {
                ShowBuildingPartPopup((AirExchangeBuildingPart)e.Cell.Row.ListObject);
            }
        }

        private static void AddImageColumn(ColumnsCollection columns, string columnKey)
        {
            var unboundEditColumn = columns.Add(columnKey);
            unboundEditColumn.Style = ColumnStyle.Button;
            unboundEditColumn.ButtonDisplayStyle = ButtonDisplayStyle.Always;
            // Gives the button a bitmap copy of the edit icon.
            unboundEditColumn.CellButtonAppearance.Image = new Bitmap(Properties.Resources.Edit.ToBitmap());
            // An empty default value makes the cell show only its button.
            unboundEditColumn.DefaultCellValue = "";
            unboundEditColumn.Width = 20;
        }

        private void ShowBuildingPartPopup(AirExchangeBuildingPart airExchangeBuildingPart)
        {
            var buildingPartAirExchangeForm = new BuildingPartAirExchangeForm(airExchangeBuildingPart, _airExchangeBuildingPartsForBuildingSimulation)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            // Blocks until the user closes the form.
            buildingPartAirExchangeForm.ShowDialog();

            // Reloads every row so the grid shows the part's current values after the dialog.
            grdList.Rows.Refresh(RefreshRow.ReloadData);

            // When no VentilationUserControl encloses this control, the null-conditional call
            // skips the recalculation.
            FindVentilationUserControl(Parent)?
                .RecalculateVentilationBalance(_airExchangeBuildingPartsForBuildingSimulation ? CalculationModuleType.BuildingSimulation : CalculationModuleType.HeatLoss);
        }

        private static VentilationUserControl FindVentilationUserControl(Control control)
        {
            // Checks the given control itself first, then each ancestor up the Parent chain, and
            // returns the first match or null at the top.
            while (control != null)
            {
                var ventilationUserControl = control as VentilationUserControl;
                if (ventilationUserControl != null)
                {
                    return ventilationUserControl;
                }

                control = control.Parent;
            }

            return null;
        }
    }
}
