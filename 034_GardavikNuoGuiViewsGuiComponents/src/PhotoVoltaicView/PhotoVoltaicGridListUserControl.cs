/*
 * Shows photovoltaic panels in a filterable grid with a toolbar for bulk edits. Bound columns come
 * from each panel, and six unbound columns (rounded orientation and slope, panel type name, peak
 * power, length, width) are added when the layout is initialized and filled each time a row is
 * initialized. The toolbar either assigns the chosen building to every selected panel or names the
 * unnamed panels automatically, each inside one undo/redo step. Selection changes, Delete key
 * presses and changes of the modify type are passed on as events for a listener to handle.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Elements.Common;
    using DomainModel;
    using DomainModel.GeometryModel;
    using DomainModel.Interfaces;
    using DomainModel.Library.Collections;
    using DomainModel.Library.UndoRedo;
    using DomainModel.ProjectModel;
    using DomainModel.ProjectModel.EmissionModel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Presenters.GuiComponents.PhotoVoltaicView;
    using Views.Library;
    using Views.Library.List;

    /// <summary>
    /// Summary description for PhotoVoltaicSourceUserControl.
    /// </summary>
    public partial class PhotoVoltaicGridListUserControl : GridListTControl<PvPanel>, IPhotoVoltaicGridListView
    {
        /// <summary>
        /// Guards Dispose so that the designer components are disposed at most once, even if
        /// Dispose is called again.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// While true, GrdListInitializeRow returns at once, so the unbound cells keep whatever
        /// values they already had.
        /// </summary>
        private bool _blockRowUpdates;

        /// <summary>
        /// Resolved only outside design mode, so it is null in the designer; ModifyPanels and
        /// AutoNamePanels rely on it.
        /// </summary>
        private readonly UndoRedoArea _undoRedoArea;

        // Data keys
        private const string OrientationRoundedKey = "UnboundOrientationRounded";
        /// <summary>
        /// Keys of the unbound columns. They match no property of PvPanel, so the grid leaves these
        /// cells empty until GrdListInitializeRow fills them.
        /// </summary>
        private const string SlopeRoundedKey = "UnboundSlopeRounded";
        private const string PhotoVoltaicOnlyKey = "UnboundPhotoVoltaicOnly";
        private const string PeakPowerKey = "UnboundPeakPower";
        private const string LengthKey = "UnboundLength";
        private const string WidthKey = "UnboundWidth";

        /// <summary>
        /// Holder for the designer components; it is disposed in Dispose only when disposing is
        /// true.
        /// </summary>
        private IContainer components;

        public PhotoVoltaicGridListUserControl()
        {
            // The grid and toolbar must be built before the grid flags below are set on them.
            InitializeComponent();

            // Configure the grid
            EditContent = true;
            RowSelectors = true;
            RowFilters = true;
            ExtendedLastColumn = false;
            
            if (!OperationInfoBase.IsInDesignMode)
            {
                _undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            }
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The base Dispose is still called on every call, while the components are released
            // only on the first call made with disposing set.
            if (!_disposed)
            {
                if (disposing)
                {
                    components?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lets a caller suspend the recalculation of unbound cells while many rows are
        /// initialized, for example during a bulk change, and resume it afterwards.
        /// </summary>
        public void BlockRowUpdates(bool block)
        {
            _blockRowUpdates = block;
        }

        /// <summary>
        /// The modify type list is rebuilt with a single entry whose data value "Building" is the
        /// key that ModifyPanels compares against.
        /// </summary>
        public void SetModifySelectionTypes()
        {
            var ctDataType = (ComboBoxTool)ultraToolbarsManager.Tools["ModifyType"];
            ctDataType.ValueList.ValueListItems.Clear();
            ctDataType.ValueList.ValueListItems.Add("Building", PhotoVoltaicGridListUserControlResources.Building);

            // After the Add above the count is always 1, so the first entry is selected.
            if (ctDataType.ValueList.ValueListItems.Count > 0)
            {
                ctDataType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each key becomes the data value that ModifyPanels writes to the panels, and each value
        /// becomes the text shown. Items keep the order in which the dictionary enumerates them. An
        /// empty dictionary leaves the list empty with nothing selected, and ModifyApply then does
        /// nothing.
        /// </summary>
        public void SetModifySelectionValues(Dictionary<Object, string> listItems)
        {
            var ctValues = (ComboBoxTool)ultraToolbarsManager.Tools["ModifyValue"];

            if (ctValues.ValueList.ValueListItems.Count > 0)
            {
                ctValues.ValueList.ValueListItems.Clear();
            }

            foreach (var item in listItems)
            {
                ctValues.ValueList.ValueListItems.Add(item.Key, item.Value);
            }

            if (ctValues.ValueList.ValueListItems.Count > 0)
            {
                ctValues.SelectedIndex = 0;
            }
        }

        public void SetPhotoVoltaicLibraryDataSource(IAssociationCollection<PhotoVoltaicOnly> dataSource)
        {
            // The panel type column shows its values through this list, sorted ascending by Name.
            SetColumnValueList(PhotoVoltaicOnlyKey, dataSource, ValueListSortStyle.Ascending, "Name");
        }

        /// <summary>
        /// Adds the unbound columns to the grid and sets the captions, 
        /// visibility, widths and sort comparers of the columns. 
        /// The unbound columns are filled in within the GrdListInitializeRow method.
        /// </summary>
        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the first band is configured; child bands get no unbound columns.
            UltraGridBand band = e.Layout.Bands[0];
            ColumnsCollection columns = band.Columns;

            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();

            // Create the combobox's data displayed on the grid's cells.
            UltraGridColumn colBuilding = columns["Building"];
            // The building cells drop down a list bound to the buildings of the current project
            // version and show each building's Name. Grouping by this column uses the value list
            // item, so rows are grouped under the building name.
            colBuilding.GroupByMode = GroupByMode.ValueListItem;
            colBuilding.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            colBuilding.ValueList = new BindableValueList
            {
                DataSource = projectManager.CurrentProject.CurrentProjectVersion.Buildings,
                BindingContext = BindingContext,
                DisplayMember = "Name",
                ValueMember = "//",
                SortStyle = ValueListSortStyle.Ascending
            };

            // Each numeric unbound column is typed as double and formatted "#0", so it shows whole
            // numbers only, with no range limit.
            UltraGridColumn colOrientationRounded = columns.Add(OrientationRoundedKey);
            SetColumnDomainValueTypeToDouble(OrientationRoundedKey, "#0", double.MinValue, double.MaxValue);
            colOrientationRounded.DataType = typeof(double);

            UltraGridColumn colSlopeRounded = columns.Add(SlopeRoundedKey);
            SetColumnDomainValueTypeToDouble(SlopeRoundedKey, "#0", double.MinValue, double.MaxValue);
            colSlopeRounded.DataType = typeof(double);

            // This column has no numeric type because it holds the panel type name, which is
            // looked up in the list set by SetPhotoVoltaicLibraryDataSource.
            columns.Add(PhotoVoltaicOnlyKey);

            UltraGridColumn colPeakPower = columns.Add(PeakPowerKey);
            SetColumnDomainValueTypeToDouble(PeakPowerKey, "#0", double.MinValue, double.MaxValue);
            colPeakPower.DataType = typeof(double);

            UltraGridColumn colLength = columns.Add(LengthKey);
            SetColumnDomainValueTypeToDouble(LengthKey, "#0", double.MinValue, double.MaxValue);
            colLength.DataType = typeof(double);

            UltraGridColumn colWidth = columns.Add(WidthKey);
            SetColumnDomainValueTypeToDouble(WidthKey, "#0", double.MinValue, double.MaxValue);
            colWidth.DataType = typeof(double);

            // Set the caption of the columns.
            SetHeaderCaption(new Dictionary<string, string>
            {
                { "Name", PhotoVoltaicGridListUserControlResources.Name },
                { "Building", PhotoVoltaicGridListUserControlResources.Building },
                { OrientationRoundedKey, PhotoVoltaicGridListUserControlResources.Orientation },
                { SlopeRoundedKey, PhotoVoltaicGridListUserControlResources.Slope },
                { PhotoVoltaicOnlyKey, PhotoVoltaicGridListUserControlResources.PhotoVoltaic },
                { PeakPowerKey, PhotoVoltaicGridListUserControlResources.PeakPower },
                { LengthKey, PhotoVoltaicGridListUserControlResources.Length },
                { WidthKey, PhotoVoltaicGridListUserControlResources.Width }
            });

            // Set visibility of the columns.
            var visibleColumnKeys = new List<string>(new[]
            {
                "Name", "Building", OrientationRoundedKey, SlopeRoundedKey, PhotoVoltaicOnlyKey,
                PeakPowerKey, LengthKey, WidthKey
            });
            // Only these eight columns are shown; every other bound column of PvPanel stays
            // hidden.
            SetColumnsVisible(visibleColumnKeys);
            // Only three columns get a fixed width; the others are sized by the ResizeAllColumns
            // auto-fit set in the designer.
            SetColumnsWidth(new Dictionary<string, int>
            {
                { "Name", 150 },
                { "Building", 130 },
                { PhotoVoltaicOnlyKey, 250 }
            });
            // One comparer instance sorts both text columns.
            var alphaNumericStringGridCellComparer = new AlphaNumericStringGridCellComparer();
            SetColumnsSortComparer(new Dictionary<string, System.Collections.IComparer>
            {
                { "Building", alphaNumericStringGridCellComparer },
                { PhotoVoltaicOnlyKey, alphaNumericStringGridCellComparer },
            });
        }

        /// <summary>
        /// The unbound cells are filled in from the panel and its type, 
        /// the type cells are colored with the type's colour, 
        /// and the unbound cells are made read-only.
        /// </summary>
        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows initialized while blocked keep stale or empty unbound cells until they are
            // initialized again without the block.
            if (_blockRowUpdates)
            {
                return;
            }

            // Group-by rows and child rows do not represent a panel, so they are skipped.
            if (!e.Row.IsGroupByRow && !e.Row.HasParent())
            {
                var panel = (PvPanel)e.Row.ListObject;
                // The orientation is rounded half away from zero and then taken modulo 360, so
                // 359.5 rounds to 360 and is shown as 0.
                e.Row.Cells[OrientationRoundedKey].Value = Math.Round((double)((Face)panel).FaceGeometryEngine.OrientationFromNorth, MidpointRounding.AwayFromZero) % 360;
                // Slope uses the same rounding, so 2.5 is shown as 3 and 2.4 as 2.
                e.Row.Cells[SlopeRoundedKey].Value = Math.Round(panel.Slope, MidpointRounding.AwayFromZero);
                e.Row.Cells[PhotoVoltaicOnlyKey].Value = panel.Type.Name;
                e.Row.Cells[PeakPowerKey].Value = panel.Type.Data.PeakPower.Value;
                e.Row.Cells[LengthKey].Value = panel.Type.Data.Geometry.Length.Value;
                e.Row.Cells[WidthKey].Value = panel.Type.Data.Geometry.Width.Value;

                // The four cells describing the panel type take the type's colour, so panels of
                // the same type can be recognized at a glance.
                SetCellBackColor(e.Row.Cells[PhotoVoltaicOnlyKey], panel.Type.Colour);
                SetCellBackColor(e.Row.Cells[PeakPowerKey], panel.Type.Colour);
                SetCellBackColor(e.Row.Cells[LengthKey], panel.Type.Colour);
                SetCellBackColor(e.Row.Cells[WidthKey], panel.Type.Colour);

                // Unbound cells are derived values, so they are locked against editing even though
                // the grid allows content editing.
                SetCellReadOnly(e.Row.Cells[OrientationRoundedKey], true);
                SetCellReadOnly(e.Row.Cells[SlopeRoundedKey], true);
                SetCellReadOnly(e.Row.Cells[PhotoVoltaicOnlyKey], true);
                SetCellReadOnly(e.Row.Cells[PeakPowerKey], true);
                SetCellReadOnly(e.Row.Cells[LengthKey], true);
                SetCellReadOnly(e.Row.Cells[WidthKey], true);
            }
        }

        /// <summary>
        /// Forwards the selected panels when at least one panel is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // When the selection becomes empty, no event is raised, so listeners keep the last
            // non-empty selection.
            List<PvPanel> selectedFaces = GetSelectedItems().ToList();
            if (selectedFaces.Any())
            {
                InvokePanelSelected(selectedFaces);
            }
        }

        private void GrdListOnKeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes rows only when no cell is active, so a Delete key press while a cell
            // is being edited stays with that cell. Setting Handled stops the grid from processing
            // the key any further.
            if (e.KeyCode == Keys.Delete && grdList.ActiveCell == null)
            {
                InvokeRemoveSelected();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Request remove selected row(s) to be forwarded to PhotoVoltaicGridListViewComposite.
        /// </summary>
        public event EventHandler RequestRemoveSelected;
        /// <summary>
        /// Raises the request only; the removal itself is left to whoever subscribes.
        /// </summary>
        private void InvokeRemoveSelected()
        {
            RequestRemoveSelected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ist panel selected to be forwarded to PhotoVoltaicGridListViewComposite.
        /// </summary>
        public event EventHandler<PhotoVoltaicEventArgs> PvPanelsSelected;
        /// <summary>
        /// The selected panels are wrapped in the event arguments as a list.
        /// </summary>
        private void InvokePanelSelected(IList<PvPanel> panels)
        {
            PvPanelsSelected?.Invoke(this, new PhotoVoltaicEventArgs(panels));
        }

        /// <summary>
        /// Determines which data type to modify.
        /// </summary>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "ModifyApply":
                    // Applying requires at least one selected row, a selected modify type and a
                    // selected value item; if any is missing, the click is ignored.
                    if (grdList.Selected?.Rows == null || grdList.Selected?.Rows.Count == 0)
                    {
                        return;
                    }

                    var ctDataType = (ComboBoxTool)ultraToolbarsManager.Tools["ModifyType"];
                    var ctValue = (ComboBoxTool)ultraToolbarsManager.Tools["ModifyValue"];

                    if (ctDataType.SelectedItem == null)
                    {
                        return;
                    }

                    string dataType = ((ValueListItem)ctDataType.SelectedItem).DataValue.ToString();

                    if (ctValue.SelectedItem is ValueListItem val)
                    {
                        ModifyPanels(dataType, val);
                    }

                    break;

                case "ModifyAutoName":
                    // Auto naming needs no value from the combo boxes.
                    AutoNamePanels();
                    break;
            }
        }

        private void ModifyPanels(string dataTypeKey, ValueListItem value)
        {
            // All building changes and the commit run inside one undo/redo step, so a single undo
            // reverts the whole batch.
            using (_undoRedoArea.Start(PhotoVoltaicGridListUserControlResources.EditPanels))
            {
                foreach (UltraGridRow row in grdList.Selected.Rows)
                {
                    if (!row.IsGroupByRow)
                    {
                        // Only the "Building" key changes panels. Any other key changes nothing,
                        // yet the step is still committed.
                        if (dataTypeKey == "Building")
                        {
                            ((PvPanel)row.ListObject).Building = (Building)value.DataValue;
                            // Firing InitializeRow recomputes the unbound cells of the changed
                            // row, unless row updates are blocked.
                            row.Refresh(RefreshRow.FireInitializeRow);
                        }
                    }
                }

                // The commit is shown with an activity indicator, which is closed when the commit
                // returns.
                using (ActivityIndicatorHelper.Show(PhotoVoltaicGridListUserControlResources.ModificationsAreApplied, this))
                {
                    _undoRedoArea.Commit();
                }
            }

            // Rows sorted by building would otherwise stay where they were after the change, so
            // the sort is reapplied once the whole batch is done.
            grdList.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true); // Rearrange grid after type change
        }

        /// <summary>
        /// Automatically names the panels without a name, of the selection or else of the whole grid, 
        /// continuing from the last existing name.
        /// </summary>
        private void AutoNamePanels()
        {
            // Get names of panels, also check selected panels
            var enumerator = grdList.Rows.GetEnumerator();
            // When rows are selected, both the search for the last name and the naming are limited
            // to the selection.
            if (grdList.Selected.Rows.Count != 0)
            {
                enumerator = grdList.Selected.Rows.GetEnumerator();
            }
            // GetLastName consumes the enumerator, so it has to be reset before the naming loop;
            // without the Reset the loop would see no rows and name nothing.
            string lastName = GetLastName(enumerator);
            enumerator.Reset();

            // Set names of the photovoltaics
            using (_undoRedoArea.Start(PhotoVoltaicGridListUserControlResources.EditPanelNames))
            {
                // Unnamed panels are named in row order, each taking the next value from
                // StringIncreaser.Increase of the previous name. Existing names are never changed.
                while (enumerator.MoveNext())
                {
                    var panel = (PvPanel)enumerator.Current.ListObject;
                    if (panel != null && !HasPanelName(panel))
                    {
                        lastName = StringIncreaser.Increase(lastName);
                        panel.Name = lastName;
                    }
                }
                _undoRedoArea.Commit();
            }
        }

        /// <summary>
        /// Returns the greatest non-empty panel name, in alphanumeric order, among the enumerated
        /// rows. If no row has a name, it returns the default name from the resources, which the
        /// first increase then starts from.
        /// </summary>
        private static string GetLastName(RowEnumerator rowSource)
        {
            var names = new List<string>();
            while (rowSource.MoveNext())
            {
                var panel = (PvPanel)rowSource.Current.ListObject;
                // Rows whose list object is not a panel, or whose panel has no name, add nothing
                // to the list.
                if (HasPanelName(panel))
                {
                    names.Add(panel.Name);
                }
            }

            var arrNames = names.ToArray();
            Array.Sort(arrNames, new AlphanumericStringComparer());
            if (arrNames.Any())
            {
                return arrNames.Last();
            }

            return PhotoVoltaicGridListUserControlResources.DefaultLastName;
        }

        private static bool HasPanelName(PvPanel panel)
        {
            // A null or empty name counts as unnamed; a name made only of whitespace counts as
            // named.
            return panel != null && !string.IsNullOrEmpty(panel.Name);
        }

        /// <summary>
        /// Determines which data type to modify.
        /// </summary>
        private void UltraToolbarsManagerToolValueChanged(object sender, ToolEventArgs e)
        {
            // Only a change of the modify type is reported; changes of the value combo box are
            // ignored here.
            switch (e.Tool.Key)
            {
                case "ModifyType":

                    var ctDataType = (ComboBoxTool)ultraToolbarsManager.Tools["ModifyType"];

                    if (ctDataType.SelectedItem == null)
                    {
                        return;
                    }

                    // The data value, such as "Building", is passed on as the type key.
                    string dataType = ((ValueListItem)ctDataType.SelectedItem).DataValue.ToString();

                    OnModifyTypeSelected(dataType);

                    break;
            }
        }

        /// <summary>
        /// Sets the grid to the current type to modify 
        /// and reloads the values for the dropdown after a type has changed.
        /// </summary>
        public event EventHandler<TypeEventArgs> ModifyTypeSelected;
        /// <summary>
        /// Virtual, so a derived control can change how the type change is reported.
        /// </summary>
        protected virtual void OnModifyTypeSelected(string typeKey)
        {
            ModifyTypeSelected?.Invoke(this, new TypeEventArgs(typeKey));
        }
    }
}
