/*
 * Editable grid of ThermalBridge items built on GridListTControl and driven through
 * IThermalBridgeGridListView. A caller sets the EpgSpace and Room data sources and the two show
 * flags, and these are read only when the grid raises InitializeLayout, which builds the dropdown
 * lists, captions, visible columns and widths. OnLoad turns on editing, row selectors and row
 * filters. InitializeRow and CellChange tie the SpecificVentilationArea cell of each row to its
 * ConnectionType, so that cell is shown only for crawl space connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView
{
    public partial class ThermalBridgeGridListUserControl : GridListTControl<ThermalBridge>, IThermalBridgeGridListView
    {
        #region Constants, Externs and Types

        /// <summary>
        /// Both flags start false, so the EpgSpace and Room columns stay hidden unless ShowEpgSpace
        /// or ShowRoom is called with true.
        /// </summary>
        private bool _epgSpaceIsShown;
        private bool _roomIsShown;

        #endregion // Constants, Externs and Types

        #region Properties

        /// <summary>
        /// Both data sources must be set before the grid lays out, because GrdListInitializeLayout
        /// calls OrderBy on them and OrderBy throws on a null source.
        /// </summary>
        public IAssociationCollection<EpgSpace> EpgSpaceDataSource { get; set; }

        public IAssociationCollection<Room> RoomDataSource { get; set; }

        #endregion // Properties

        #region Public Methods and Operators

        /// <summary>
        /// Only stores the flag; the column appears or disappears at the next InitializeLayout, not
        /// at once.
        /// </summary>
        public void ShowEpgSpace(bool isShown)
        {
            _epgSpaceIsShown = isShown;
        }

        public void ShowRoom(bool isShown)
        {
            _roomIsShown = isShown;
        }

        #endregion // Public Methods and Operators

        #region Constructors and Destructors

        public ThermalBridgeGridListUserControl()
        {
            InitializeComponent ();
        }

        #endregion // Constructors and Destructors

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Editing, row selectors and row filters are switched on each time the control loads,
            // after the base load has run.
            InitializeThermalBridgeGridList();
        }

        #endregion // Overrides

        #region Initialize and Filter

        /// <summary>
        /// Makes grid editable and sets filter settings
        /// </summary>
        private void InitializeThermalBridgeGridList()
        {
            EditContent = true;
            RowSelectors = true;
            RowFilters = true;
        }

        #endregion // Initialize and Filter

        #region Grid Events

        /// <summary>
        /// Grid initialization, This event is used for initialize grid columns
        /// </summary>
        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the root band is configured, which matches the designer's MaxBandDepth of 1.
            UltraGridBand layout = e.Layout.Bands[0];
            ColumnsCollection columns = layout.Columns;

            // EPSpace
            SetColumnValueList("EpgSpace", EpgSpaceDataSource.OrderBy(p => p.Name).ToArray(),
                                        ValueListSortStyle.Ascending);
            // The designer sets RowSelect for the whole grid; this column switches to CellSelect
            // so a click reaches the single dropdown cell rather than the row.
            columns["EpgSpace"].CellClickAction = CellClickAction.CellSelect;

            // Room
            SetColumnValueList("Room", RoomDataSource.OrderBy(p => p.Name).ToArray(),
                                        ValueListSortStyle.Ascending);
            columns["Room"].CellClickAction = CellClickAction.CellSelect;

            // Length
            SetColumnDomainValueTypeToDouble("Length", "##0.#0", "nnn.nn", 0, 999);

            // Facing
            SetColumnEnumTypeToDropDownList("Orientation", typeof(Orientation));

            // Psi value
            SetColumnDomainValueTypeToDouble("PsiE", "#0.##0", "-nn.nnn", -99, 99);

            // Specific ventilation area
            SetColumnDomainValueTypeToDouble("SpecificVentilationArea", "#0.###0", "nn.nnnn", 0, 99);

            // Connection type
            SetColumnEnumTypeToDropDownList("ConnectionType", typeof(ConnectionType));

            // set the column header name
            SetHeaderCaption(new Dictionary<string, string>
            {
                { "EpgSpace", ThermalBridgeGridListUserControlResources.EpgSpace },
                { "Room", ThermalBridgeGridListUserControlResources.Room },
                { "Length", ThermalBridgeGridListUserControlResources.Length },
                { "Orientation", ThermalBridgeGridListUserControlResources.Orientation },
                { "Description", ThermalBridgeGridListUserControlResources.Description },
                { "ConnectionType", ThermalBridgeGridListUserControlResources.ConnectionType },
                { "PsiE", ThermalBridgeGridListUserControlResources.PsiE },
                { "SpecificVentilationArea", ThermalBridgeGridListUserControlResources.SpecificVentilationArea }
            });

            // set the column visibility
            List<string> visibleColumns = new List<string>
            {
                "Length",
                "Orientation",
                "Description",
                "ConnectionType",
                "PsiE",
                "SpecificVentilationArea"
            };

            // Each shown column is inserted at index 0, Room first and EpgSpace second, so with
            // both flags true the order is EpgSpace, Room, Length, Orientation and so on.
            if (_roomIsShown)
            {
                visibleColumns.Insert(0, "Room");
            }

            if (_epgSpaceIsShown)
            {
                visibleColumns.Insert(0, "EpgSpace");
            }

            SetColumnsVisible(visibleColumns);

            // set the columns width
            SetColumnsWidth(new Dictionary<string, int>
            {
                { "EpgSpace", 200 },
                { "Room", 200 },
                { "Orientation", 130 },
                { "ConnectionType", 130 },
                { "Description", 200 },
            });
        }


        /// <summary>
        /// Grid initialization, This event is used for initialize the individual rows of a grid
        /// </summary>
        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows and rows in a child band are skipped before the cast, so only
            // top-level data rows are read as ThermalBridge.
            if (!e.Row.IsGroupByRow && e.Row.HasParent() == false)
            {
                // Crawl space rows are not touched here; the CellChange handler is what reveals
                // the cell when a row is switched to crawl space.
                var thermalBridge = (ThermalBridge)e.Row.ListObject;

                // Only rows whose connection is not a crawl space are changed here, getting
                // a hidden and locked ventilation area cell. Crawl space rows are left as they are.
                if (thermalBridge.ConnectionType != ConnectionType.CrawlSpace)
                {
                    ColumnAppearanceDependingOnConnectionType(e.Row, true);
                }
            }
        }

        /// <summary>
        /// Updates the ventilation area cell when the user changes the connection type
        /// </summary>
        private void GrdListCellChange(object sender, CellEventArgs e)
        {
            UltraGridCell cell = e.Cell;
            string key = cell.Column.Key;

            // Only edits to the ConnectionType column matter; changes to any other cell leave the
            // ventilation area cell as it is.
            if (key == "ConnectionType")
            {
                // The edit is not yet committed when CellChange fires, so the new value is taken
                // from the value list's selected item rather than from the cell's value.
                ConnectionType connectionType =
                    (ConnectionType)cell.ValueListResolved.GetValue(cell.ValueListResolved.SelectedItemIndex);

                // Passing true for any type but crawl space and false for crawl space makes the
                // cell follow each change: choosing crawl space reveals it, and choosing any other
                // type hides it again.
                ColumnAppearanceDependingOnConnectionType(
                    cell.Row,
                    connectionType != ConnectionType.CrawlSpace);
            }
        }

        private void ColumnAppearanceDependingOnConnectionType(UltraGridRow row, bool editable)
        {
            // The same flag goes to SetCellReadOnly and to Hidden, so true hides the cell and
            // false shows it again.
            SetCellReadOnly(row.Cells["SpecificVentilationArea"], editable);
            row.Cells["SpecificVentilationArea"].Hidden = editable;
        }

        #endregion // Grid Events
    }
}
