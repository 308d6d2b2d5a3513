/*
 * Shows the project's buildings in an Infragistics grid beside a docked OgreCAD geometry panel,
 * and keeps the two selections in step. When grid rows are selected, the cells of all rooms in the
 * selected buildings are sent to the OgreCAD presenter's SelectedCells. When the presenter raises
 * CellSelectionChanged, those cells are mapped back to grid rows; a suppress flag and a deferred
 * BeginInvoke stop that change from being echoed back to the panel. Toolbar tools create, copy and
 * delete buildings through BuildingListViewPresenter and export the grid to Excel. They also apply
 * a template, calculation flag or group to every selected row: a first combo picks the kind and a
 * second lists that kind's values. Init must follow construction, DeInit reverses it, and edits to
 * Requirements and Control cells are recorded as undo/redo transactions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OgreCAD;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingView
{
    public class BuildingListUserControl : ViewComponentBase, IBuildingListView
    {
        /// <summary>
        /// Keys of grid columns and toolbar tools; the tool keys must match the keys given to the
        /// tools in InitializeComponent, because the click, value-changed and enabling code look
        /// tools up by these strings.
        /// </summary>
        private const string DescriptionKey = "Description";
        private const string TemplateTypeKey = "cmbTemplateType";
        private const string SetSelectionTemplateKey = "cmbSetSelectionTemplate";
        private const string NewKey = "btnNew";
        private const string CopyKey = "btnCopy";
        private const string DeleteKey = "btnDelete";
        private const string ApplySelectionTemplateKey = "btnApplySelectionTemplate";
        private const string ExcelKey = "btnExcel";
        private const string EditBuildingKey = "EditBuilding";
        private const string NameKey = "Name";

        /// <summary>
        /// Created in AddOgreCadPanel during Init; AddListeners, RemoveListeners, DeInit and the
        /// selection handler dereference it, so they depend on Init having run first.
        /// </summary>
        private OgreCadPanel _ocPanel;
        /// <summary>
        /// One value list per data type, filled by InitializeControls and read by
        /// GrdBuildingsInitializeLayout for the Requirements and Control drop-down columns;
        /// Dictionary.Add throws on a second add of the same type, so InitializeControls may run
        /// only once per instance.
        /// </summary>
        private readonly Dictionary<Type, BindableValueList> _dctValueLists = new Dictionary<Type, BindableValueList>();
        /// <summary>
        /// Resolved only outside design mode, so in the designer it stays null.
        /// </summary>
        private readonly DomainModel.Library.UndoRedo.UndoRedoArea _undoRedoArea;
        /// <summary>
        /// Created lazily in OnLoad; while it is null, SetTemplateComboBox offers only the three
        /// fixed template kinds and no group definitions.
        /// </summary>
        private GroupDefinitionsForBuildingsComponent _groupDefinitionsView;
        /// <summary>
        /// True while rows are being selected to mirror a selection that came from the OgreCAD
        /// panel, so GrdBuildingsAfterSelectChange ignores those changes instead of pushing them
        /// straight back; PerformRowSelection clears it.
        /// </summary>
        private bool _suppressGridRowSelectedHandling = false;
        /// <summary>
        /// Rows found by the last CellSelectionChanged, consumed later by the deferred
        /// PerformRowSelection.
        /// </summary>
        private List<UltraGridRow> _selectedRows = null;
        /// <summary>
        /// Buildings gathered by GrdBuildingsAfterSelectChange; the list is replaced only when no
        /// child rows are pending, so it can accumulate across nested selection events.
        /// </summary>
        private List<Building> _selectedBuildings = null;
        /// <summary>
        /// Child rows still expected after a group-by row was selected; each building row counted
        /// in the selection handler lowers it by one, and the panel is updated only when it is back
        /// at zero. Example: selecting a group of 3 raises it to 3, and cells are pushed after
        /// three building rows have been counted.
        /// </summary>
        private int _numUnprocessedChildRows = 0;
        /// <summary>
        /// Set when a group-by row collapses, so that the selection change which follows does not
        /// reselect and re-expand that group's children; cleared at the end of a completed
        /// selection pass.
        /// </summary>
        private bool _groupByRowIsCollapsing = false;

        /// <summary>
        /// Designer controls, all built in InitializeComponent; the container owns the toolbars
        /// manager, dock manager and image lists, and after OnLoad also the group definitions
        /// component, and Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListSmall;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private System.Windows.Forms.Panel geometryPanel;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ViewComponentBaseAutoHideControl;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaLeft;
        private System.Windows.Forms.ImageList imageListLarge;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdBuildings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetCalculatedBuilding;
        private System.Windows.Forms.HelpProvider helpProvider1;

        public IChooseAlternative<Building, Room> ChooseAlternative { get; } = new ChooseAlternative<Building, Room>();

        /// <summary>
        /// Builds the designer layout first. Outside design mode it then resolves its services from
        /// ServiceLocator and creates the presenter, passing this view to it; the grid display
        /// settings and the mouse wheel handler apply in both modes.
        /// </summary>
        public BuildingListUserControl(Presenters.Library.ComponentInputModeType inputMode)
            : base(inputMode, null)
        {
            InitializeComponent();
            PreventHideAll = true;
            ShowLabelOnEmpty = false;
            // In the designer the service container is not used, so no presenter is created.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var pim = ServiceLocator.Container.Resolve<Gardavik.Elements.PluginHost.PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<DomainModel.Interfaces.LicenseProvider>();
                var mhp = ServiceLocator.Container.Resolve<Gardavik.Elements.PluginHost.ModuleHostProvider>();
                _undoRedoArea = ServiceLocator.Container.Resolve<DomainModel.Library.UndoRedo.UndoRedoArea>();
                ViewPresenter = new BuildingListViewPresenter(this, ProjectManager, eventAggregator, pim, licenseProvider, mhp, _undoRedoArea);
            }
            // Columns keep their set widths instead of being stretched to the grid, and rows are a
            // fixed 24 pixels high with vertically centred text.
            grdBuildings.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            grdBuildings.DisplayLayout.Override.DefaultRowHeight = 24;
            grdBuildings.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;

            grdBuildings.MouseWheel += GridOnMouseWheel;
        }

        /// <summary>
        /// The group definitions component needs the presenter's Buildings, so it is added here
        /// rather than in the constructor, after the base load has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddGroupDefinitionsForBuildingsView();
        }

        /// <summary>
        /// A direct cast of the base ViewPresenter; it yields null when no presenter was created,
        /// as in the designer.
        /// </summary>
        private BuildingListViewPresenter Presenter
        {
            get { return (BuildingListViewPresenter)ViewPresenter; }
        }

        /// <summary>
        /// Must be assigned before Init, because InitializeControls hands the current reference to
        /// the value list of the Control column.
        /// </summary>
        public BindingSource BindingSourceBuildingControl { get; set; }

        /// <summary>
        /// Must be assigned before Init, because InitializeControls hands the current reference to
        /// the value list of the Requirements column.
        /// </summary>
        public BindingSource BindingSourceBuildingRequirements { get; set; }

        private static void GridOnMouseWheel(object sender, MouseEventArgs e)
        {
            //Note: e.Delta does not correspond to an item in a combobox, but instead a scroll action
            //Therefore we need to prevent that to be happening
            //https://stackoverflow.com/questions/11320101/how-to-prevent-scrolling-using-mouse-wheel-when-combo-is-dropped-down-in-ultrawi

            var grid = (UltraGrid) sender;
            // Only a drop-down-list cell whose list is closed is affected: the wheel event is
            // marked handled and the cell is deactivated. An open list and all other cells keep
            // normal wheel behaviour; the cast relies on WinForms raising MouseWheel with
            // HandledMouseEventArgs.
            var cell = grid.ActiveCell;

            if (cell?.StyleResolved == ColumnStyle.DropDownList && !cell.DroppedDown)
            {
                ((HandledMouseEventArgs)e).Handled = true;
                grid.ActiveCell = null;
            }
        }

        /// <summary>
        /// The order matters: the value lists must exist before GrdBuildingsInitializeLayout reads
        /// them, and the OgreCAD panel must exist before AddListeners subscribes to its presenter.
        /// SetBindings also fills the value combo for whatever kind is selected at that point.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitializeControls();
            AddOgreCadPanel();
            SetBindings();
            AddListeners();
        }

        /// <summary>
        /// Unsubscribes before the panel is deinitialized, so no selection event arrives while
        /// teardown is in progress.
        /// </summary>
        public override void DeInit()
        {
            RemoveListeners();
            _ocPanel.DeInit();
            base.DeInit();
        }

        private void AddListeners()
        {
            // Subscribes only when the panel has a presenter; without one, selections made in the
            // panel never reach the grid.
            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.CellSelectionChanged += CellSelectionChanged;
            }
        }

        private void RemoveListeners()
        {
            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.CellSelectionChanged -= CellSelectionChanged;
            }
        }

        private void InitializeControls()
        {
            // One value list per data type; the Control and Requirements columns each look theirs
            // up by type in _dctValueLists.
            InitializeValueList(typeof(DomainModel.ProjectModel.BuildingControlModel.BuildingControlData), this.BindingSourceBuildingControl);
            InitializeValueList(typeof(DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData), this.BindingSourceBuildingRequirements);
        }

        /// <summary>
        ///     Set visibility of templates type combo box items and add group definition for bindings
        /// </summary>
        /// <param name="templatesVisibility"></param>
        public void SetTemplateComboBox(IDictionary<string, bool> templatesVisibility)
        {
            // Rebuilds the kind list. The three fixed kinds appear only when their flag is true,
            // followed by one entry per group definition keyed by its TypeId. Indexing the
            // dictionary throws KeyNotFoundException if any of the three keys is missing.
            var box = (ComboBoxTool)ultraToolbarsManager.Tools[TemplateTypeKey];
            box.ValueList.ValueListItems.Clear();

            if (templatesVisibility["UseInCalculations"])
                box.ValueList.ValueListItems.Add("UseInCalculations", BuildingListUserControlResources.TemplatesCalculate);
            if (templatesVisibility["Requirements"])
                box.ValueList.ValueListItems.Add("Requirements", BuildingListUserControlResources.TemplatesRequirements);
            if (templatesVisibility["Control"])
                box.ValueList.ValueListItems.Add("Control", BuildingListUserControlResources.TemplatesControl);
            if (_groupDefinitionsView != null)
            {
                foreach (var groupDefinition in _groupDefinitionsView.GroupDefinitions)
                    box.ValueList.ValueListItems.Add(groupDefinition.TypeId, groupDefinition.Caption);
            }
            // With an empty list nothing is selected, and UpdateTemplateList then leaves the value
            // combo cleared.
            if (box.ValueList.ValueListItems.Count > 0)
            {
                box.SelectedIndex = 0;
            }

            UpdateTemplateList();
        }

        private void SetBindings()
        {
            ViewControlContainer.Set = new ControlSet(new ControlInfo(grdBuildings, ""));

            // Fills the value combo for the kind that is selected when Init runs.
            UpdateTemplateList();
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            // Layout of this control and its children is suspended while cell styles and buttons
            // are refreshed, then resumed with a forced layout pass.
            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);

            grdBuildings.Visible = true;
            grdBuildings.Enabled = true;

            UpdateCellStyles();
            UpdateButtons();
            // Raises UserControlUpdateRequested after the grid and buttons already reflect the
            // current state.
            OnUpdateUserControl();

            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout(true);
        }

        /// <summary>
        /// Mirrors an OgreCAD cell selection into the grid. The suppress flag is raised before
        /// Clear, so every AfterSelectChange caused by clearing and reselecting is ignored. The
        /// actual row selection runs later through BeginInvoke, and PerformRowSelection lowers the
        /// flag afterwards.
        /// </summary>
        private void CellSelectionChanged(CellSelectionEventArgs e)
        {
            _suppressGridRowSelectedHandling = true;
            grdBuildings.Selected.Rows.Clear();
            _selectedRows = new List<UltraGridRow>();
            FindRowsForCells(e.Cells, grdBuildings.Rows, _selectedRows);
            BeginInvoke(new MethodInvoker(PerformRowSelection));
        }

        /// <summary>
        /// Walks the rows recursively, descending into the first child band of each group-by row,
        /// and adds every building row for which at least one selected cell's room belongs to that
        /// building. Example: cells in rooms of buildings A and B select both rows even when they
        /// sit under different group-by rows.
        /// </summary>
        private static void FindRowsForCells(IEnumerable<Cell> selectedCells, IEnumerable<UltraGridRow> gridRows, ICollection<UltraGridRow> selectedRows)
        {
            foreach (var row in gridRows)
            {
                // A list is used as is; any other sequence is copied into a list, and that list is
                // what the recursive calls and Any receive.
                var cells = selectedCells as IList<Cell> ?? selectedCells.ToList();
                if (row.IsGroupByRow)
                    FindRowsForCells(cells, row.ChildBands[0].Rows, selectedRows);
                else
                {
                    // Rows whose ListObject is not a Building are skipped.
                    var building = row.ListObject as Building;
                    if (building != null)
                    {
                        if (cells.Any(cell => cell.Room.GetBuilding() == building))
                            selectedRows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// Runs deferred from CellSelectionChanged. An empty or null list selects nothing, and the
        /// flag is cleared in every case so that later user selections are handled again.
        /// </summary>
        private void PerformRowSelection()
        {
            if (_selectedRows != null)
            {
                foreach (var row in _selectedRows)
                {
                    row.Selected = true;
                }
            }
            _suppressGridRowSelectedHandling = false;
        }

        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches on the clicked tool's key; any other key does nothing.
            switch (e.Tool.Key)
            {
                case NewKey:
                {
                    Presenter.NewBuilding();
                    break;
                }
                case CopyKey:
                {
                    // Copy does nothing without a selection. Otherwise each selected row's
                    // building is copied through the presenter, and the selection moves to the
                    // top-level rows whose list objects are among the copies.
                    var selectedRows = grdBuildings.Selected.Rows;
                    if (selectedRows.Count == 0)
                        return;
                    // ToList makes the copies immediately, before the selection is cleared below.
                    var copies = selectedRows.Cast<UltraGridRow>().Select(row => Presenter.CopyBuilding((Building)row.ListObject)).ToList();
                    grdBuildings.Selected.Rows.Clear();
                    foreach (var row in grdBuildings.Rows)
                    {
                        if (copies.Contains((Building)row.ListObject))
                            row.Selected = true;
                    }
                    break;
                }
                case DeleteKey:
                {
                    if (grdBuildings.Selected.Rows.Count == 0)
                        return;
                    // The buildings are taken before the dialog is shown. The message is formatted
                    // with the count and the singular or plural word, for example 1 with
                    // DeleteBuilding or 3 with DeleteBuildings; answering No aborts.
                    var buildings = grdBuildings.Selected.Rows.Cast<UltraGridRow>().Select(row => (Building)row.ListObject).ToList();
                    if (
                        MessageBox.Show(
                            string.Format(BuildingListUserControlResources.DeleteQuestion, buildings.Count, 
                                (buildings.Count == 1 ? BuildingListUserControlResources.DeleteBuilding : BuildingListUserControlResources.DeleteBuildings)), 
                            BuildingListUserControlResources.Delete, 
                            MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    Presenter.DeleteBuildings(buildings);
                    // Refreshes cell styles and button states after the presenter has removed the
                    // buildings.
                    UpdateControls();
                    break;
                }
                case ApplySelectionTemplateKey:
                {
                    // Applying needs a selection in both combos: the first gives the kind as its
                    // DataValue string, and the second the value to write to every selected row
                    // that is not a group-by row.
                    var templateBox = (ComboBoxTool)ultraToolbarsManager.Tools[TemplateTypeKey];
                    var templateSelectionBox = (ComboBoxTool)ultraToolbarsManager.Tools[SetSelectionTemplateKey];
                    if (templateBox.SelectedItem == null)
                        return;
                    var viewType = ((ValueListItem)templateBox.SelectedItem).DataValue.ToString();
                    if (templateSelectionBox.SelectedItem == null)
                        return;
                    var selectedTemplateItem = (ValueListItem)templateSelectionBox.SelectedItem;

                    foreach (var row in grdBuildings.Selected.Rows)
                    {
                        if (row.IsGroupByRow)
                            continue;
                        // Requirements and Control go through ControlsHelper.SetCell on the row's
                        // cell with the same key. UseInCalculations takes the value directly,
                        // which is true or false as listed by UpdateTemplateList.
                        switch (viewType)
                        {
                            case "Requirements":
                                ControlsHelper.SetCell<DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData, DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate>(row.Cells[viewType], selectedTemplateItem.DataValue);
                                break;
                            case "Control":
                                ControlsHelper.SetCell<DomainModel.ProjectModel.BuildingControlModel.BuildingControlData, DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate>(row.Cells[viewType], selectedTemplateItem.DataValue);
                                break;
                            case "UseInCalculations":
                                row.Cells["UseInCalculations"].Value = selectedTemplateItem.DataValue;
                                break;
                            default:
                                // Any other kind must parse as a group definition id. The cell key
                                // is that id in default hyphenated form, upper-cased; the chosen
                                // Group is set on the existing AppliedGroupWrapper in that cell,
                                // and InitializeRow is fired so the row shows it. A kind that is
                                // not a Guid is ignored.
                                Guid groupDefinitionId;
                                if (Guid.TryParse(viewType, out groupDefinitionId))
                                {
                                    string key = groupDefinitionId.ToString().ToUpperInvariant();
                                    var group = (DomainModel.ProjectModel.PluginFrameworkModel.Group)selectedTemplateItem.DataValue;
                                    ((AppliedGroupWrapper)row.Cells[key].Value).Group = group;
                                    row.Refresh(RefreshRow.FireInitializeRow);
                                }
                                break;

                        }
                    }
                    // Commits the changed cell values to the data source once, after all rows have
                    // been processed.
                    grdBuildings.UpdateData();
                    break;
                }
                case ExcelKey:
                {
                    grdBuildings.SaveToExcelFile(BuildingListUserControlResources.Buildings);
                    break;
                }
            }
        }

        private void UltraToolbarsManagerToolValueChanged(object sender, ToolEventArgs e)
        {
            // Changing the kind refills the value combo, so it always lists values of the current
            // kind.
            if (e.Tool.Key == TemplateTypeKey)
                UpdateTemplateList();
        }

        /// <summary>
        /// Turns the grid selection into OgreCAD cells. A selected group-by row is replaced by its
        /// children: their count is added to _numUnprocessedChildRows, each child is selected, and
        /// the group is expanded. Building rows are collected, and each one lowers the count while
        /// it is positive.
        /// </summary>
        private void GrdBuildingsAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Changes made while mirroring a panel selection are ignored, so they are not sent
            // back to the panel.
            if (_suppressGridRowSelectedHandling)
                return;

            if (_numUnprocessedChildRows == 0)
                _selectedBuildings = new List<Building>();
            foreach (var row in grdBuildings.Selected.Rows)
            {
                if (row.IsGroupByRow)
                {
                    // After a collapse the group-by row is still selected; skipping it keeps the
                    // group the user just closed from being reselected and reopened.
                    if (!_groupByRowIsCollapsing)
                    {
                        _numUnprocessedChildRows += row.ChildBands[0].Rows.Count;
                        foreach (var childRow in row.ChildBands[0].Rows)
                            childRow.Selected = true;
                        row.Expanded = true;
                    }
                }
                else
                {
                    if (row.ListObject != null)
                    {
                        _selectedBuildings.Add((Building) row.ListObject);
                        if (_numUnprocessedChildRows > 0)
                            --_numUnprocessedChildRows;
                    }
                }
            }
            // Only once no children are pending are the rooms of all collected buildings sent,
            // each room once thanks to Distinct, as SelectedCells. The buttons are updated and the
            // collapse flag is reset at the same point.
            if (_numUnprocessedChildRows == 0)
            {
                var cells = _selectedBuildings.SelectMany(building => building.GetRooms()).Distinct().Select(room => room.Cell).ToList();
                if (_ocPanel.Presenter != null)
                {
                    _ocPanel.Presenter.SelectedCells = cells;
                }
                UpdateButtons();
                _groupByRowIsCollapsing = false;
            }
        }

        private void GrdBuildingsAfterRowCollapsed(object sender, RowEventArgs e)
        {
            var row = e.Row;

            // Only group-by rows set the flag; collapsing any other row has no effect here.
            if (row.IsGroupByRow)
            {
                _groupByRowIsCollapsing = true;
            }
        }

        private void GrdBuildingsInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var rootBand = e.Layout.Bands[0];
            var cols = rootBand.Columns;

            // Extended selection allows several rows to be selected at once; deleting rows
            // directly in the grid is turned off, so buildings are deleted through the toolbar.
            grdBuildings.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            grdBuildings.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            ControlsHelper.ResetColumnSettings();
            // An unbound 20-pixel button column that shows Edit.ico on every row; its click goes
            // to GrdBuildingsClickCellButton, which opens the building.
            var colEdit = ControlsHelper.AddUnboundColumn(rootBand, EditBuildingKey, "", 20);
            colEdit.Style = ColumnStyle.Button;
            colEdit.ButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            colEdit.CellButtonAppearance.Image = imageListSmall.Images["Edit.ico"];
            colEdit.CellButtonAppearance.ImageVAlign = VAlign.Middle;
            colEdit.DefaultCellValue = "";
            colEdit.AllowGroupBy = DefaultableBoolean.False;
            // Calculate, Name and Description cannot be null and cannot be used for grouping.
            var colCalculate = ControlsHelper.SetColumn(cols["UseInCalculations"], BuildingListUserControlResources.Calculate, 50);
            colCalculate.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            colCalculate.AllowGroupBy = DefaultableBoolean.False;
            var colName = ControlsHelper.SetColumn(cols[NameKey], BuildingListUserControlResources.Name, 150);
            colName.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            colName.AllowGroupBy = DefaultableBoolean.False;
            // Name and then Description are added as ascending sort columns; the second argument
            // false means not descending, and both use the alphanumeric comparer that the
            // drop-down columns also share.
            rootBand.SortedColumns.Add(colName, false);

            var comparer = new Library.List.AlphaNumericStringGridCellComparer();
            colName.SortComparer = comparer;
            var colDescription = ControlsHelper.SetColumn(cols[DescriptionKey], BuildingListUserControlResources.Description, 200);
            colDescription.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            colDescription.AllowGroupBy = DefaultableBoolean.False;
            rootBand.SortedColumns.Add(colDescription, false);
            colDescription.SortComparer = comparer;
            var colReqs = ControlsHelper.SetColumn(cols["Requirements"], BuildingListUserControlResources.BuildingRequirements, 150);
            // Requirements and Control group by their display text and edit through drop-down
            // lists backed by the value lists from InitializeControls; the dictionary lookup
            // throws if those lists were not built yet.
            colReqs.GroupByMode = GroupByMode.DisplayText;
            colReqs.Style = ColumnStyle.DropDownList;
            colReqs.ValueList = _dctValueLists[typeof(DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData)];
            colReqs.SortComparer = comparer;
            var colBldCtrl = ControlsHelper.SetColumn(cols["Control"], BuildingListUserControlResources.BuildingControl, 150);
            colBldCtrl.GroupByMode = GroupByMode.DisplayText;
            colBldCtrl.Style = ColumnStyle.DropDownList;
            colBldCtrl.ValueList = _dctValueLists[typeof(DomainModel.ProjectModel.BuildingControlModel.BuildingControlData)];
            colBldCtrl.SortComparer = comparer;
            ControlsHelper.HideColumns(rootBand);
        }

        private void GrdBuildingsBeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // The grid's own update of Requirements and Control cells is cancelled; those columns
            // are written through ControlsHelper in SetGridCell and in the bulk apply.
            var key = e.Cell.Column.Key;
            if (key == "Requirements" ||
                key == "Control")
                e.Cancel = true;
        }

        private void GrdBuildingsBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // Applies the value of the cell being left when edit mode ends.
            SetGridCell(grdBuildings.ActiveCell);
        }

        private void GrdBuildingsAfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Closing a drop-down list applies the picked value at once, without waiting for edit
            // mode to end.
            SetGridCell(e.Cell);
        }

        private void GrdBuildingsClickCellButton(object sender, CellEventArgs e)
        {
            // The edit column holds the only cell buttons in the grid, so its click opens that
            // row's building.
            ShowBuildingForm((Building)e.Cell.Row.ListObject);
        }

        private void GrdBuildingsKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all top-level rows and marks the key handled. With grouping active
            // these are group-by rows, which GrdBuildingsAfterSelectChange then expands into their
            // children.
            if (e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                grdBuildings.Selected.Rows.AddRange((UltraGridRow[])grdBuildings.Rows.All);
            }
        }

        private void AddOgreCadPanel()
        {
            // Creates a view-only OgreCAD panel with buttons for saving impressions and floor
            // plans and with shortcut keys off. Presenter settings are applied only when a
            // presenter exists, limiting selection to the CELL and SICKROOM flags, and the panel
            // is placed in the docked geometry pane.
            _ocPanel = new OgreCadPanel();
            _ocPanel.Init();
            _ocPanel.SetViewOnlyToolbars();
            _ocPanel.ShowSaveImpressionButton = true;
            _ocPanel.ShowSaveFloorPlansButton = true;
            _ocPanel.AllowShortcutKeys = false;
            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.TOUCH;
                _ocPanel.Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.CELL | OgreCADPresenter.SelectModeFlags.SICKROOM;
                _ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, null, 13);
                _ocPanel.Presenter.SetViewDetail(_ocPanel.OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.DETAILED);
            }
            geometryPanel.Controls.Add(_ocPanel);
        }

        private void ShowBuildingForm(Building activeBuilding)
        {
            // Refreshes the grid display, then climbs the parent chain to the nearest Form.
            grdBuildings.Rows.Refresh(RefreshRow.RefreshDisplay);
            Control possibleParent = Parent;
            while (possibleParent != null && !(possibleParent is Form))
                possibleParent = possibleParent.Parent;
            // Asks that form's MDI parent, as IMdiParentView, to show the building's tab; without
            // a form or MDI parent nothing opens. The cast throws if the MDI parent is of another
            // type.
            var parent = (Presenters.Library.BaseClasses.IMdiParentView)((Form)possibleParent)?.MdiParent;
            parent?.ShowBuildingTab(activeBuilding);
        }

        private void UpdateTemplateList()
        {
            // Refills the value combo for the selected kind: requirements or control templates by
            // name, Yes and No as true and false, or every project Group whose DefinitionId
            // matches a Guid kind. The combo is cleared first, so with no kind selected or an
            // unknown non-Guid kind it stays empty.
            var templateBox = (ComboBoxTool)ultraToolbarsManager.Tools[TemplateTypeKey];
            var templateSelectionBox = (ComboBoxTool)ultraToolbarsManager.Tools[SetSelectionTemplateKey];
            templateSelectionBox.ValueList.ValueListItems.Clear();
            if (templateBox.SelectedItem == null)
                return;
            var viewType = ((ValueListItem)templateBox.SelectedItem).DataValue.ToString();
            switch (viewType)
            {
                 case "Requirements":
                    foreach (var template in ProjectManager.CurrentProjectVersion.Templates.BuildingRequirementsTemplates)
                        templateSelectionBox.ValueList.ValueListItems.Add(template, template.Name);
                    break;
                 case "Control":
                    foreach (var template in ProjectManager.CurrentProjectVersion.Templates.BuildingControlTemplates)
                        templateSelectionBox.ValueList.ValueListItems.Add(template, template.Name);
                    break;
                case "UseInCalculations":
                    templateSelectionBox.ValueList.ValueListItems.Add(true, BuildingListUserControlResources.TemplatesCalculateYes);
                    templateSelectionBox.ValueList.ValueListItems.Add(false, BuildingListUserControlResources.TemplatesCalculateNo);
                    break;
                default:
                    Guid groupDefinitionId;
                    if (Guid.TryParse(viewType, out groupDefinitionId))
                    {
                        var priorityDefinitions = ProjectManager.CurrentProjectVersion.Groups.Where(x => x.DefinitionId == groupDefinitionId);
                        foreach (var priority in priorityDefinitions)
                            templateSelectionBox.ValueList.ValueListItems.Add(priority, priority.Name);
                    }
                    break;
            }
            // Selects the first value so the Apply tool has something to apply.
            if (templateSelectionBox.ValueList.ValueListItems.Count > 0)
            {
                templateSelectionBox.SelectedIndex = 0;
            }

        }

        private void UpdateCellStyles()
        {
            // Styles are applied only when the grid's leaf-row count equals the size of the bound
            // collection; for example 5 buildings but 4 rows skips styling. The cast expects
            // DataSource to be a BindingSource over an IAssociationCollection<Building>.
            if (grdBuildings.Rows != null)
            {
                var numBuildings = ((DomainModel.Library.Collections.IAssociationCollection<Building>) ((BindingSource) grdBuildings.DataSource).DataSource).Count;
                var numRows = GetNumRows(grdBuildings.Rows);
                if (numBuildings == numRows)
                    UpdateCellStylesInRows(grdBuildings.Rows);
            }
        }

        /// <summary>
        /// Counts leaf rows: a group-by row contributes its first child band's count, recursively.
        /// Example: two groups holding 2 and 3 buildings give 5.
        /// </summary>
        private static int GetNumRows(IEnumerable<UltraGridRow> gridRows)
        {
            return gridRows.Aggregate(0, (current, row) => current + (row.IsGroupByRow ? GetNumRows(row.ChildBands[0].Rows) : 1));
        }

        /// <summary>
        /// Recurses through group-by rows the same way as GetNumRows and styles every cell of each
        /// building row.
        /// </summary>
        private static void UpdateCellStylesInRows(IEnumerable<UltraGridRow> gridRows)
        {
            foreach (var row in gridRows)
            {
                if (row.IsGroupByRow)
                    UpdateCellStylesInRows(row.ChildBands[0].Rows);
                else
                {
                    foreach (var cell in row.Cells)
                        UpdateCellStyle(cell);
                }
            }
        }

        private void UpdateButtons()
        {
            // Copy, Delete and Apply are enabled only when at least one row is selected; New and
            // Excel are left unchanged.
            var selected = grdBuildings.Selected.Rows.Count > 0;
            ultraToolbarsManager.Tools[CopyKey].SharedProps.Enabled = selected;
            ultraToolbarsManager.Tools[DeleteKey].SharedProps.Enabled = selected;
            ultraToolbarsManager.Tools[ApplySelectionTemplateKey].SharedProps.Enabled = selected;
        }

        private void InitializeValueList(Type type, BindingSource bindingSource)
        {
            // Each value list shows its items' Name member, sorted ascending, and binds through
            // this control's BindingContext.
            var valueList = new BindableValueList
            {
                DataSource = bindingSource,
                BindingContext = BindingContext,
                DisplayMember = NameKey,
                ValueMember = "//",
                SortStyle = ValueListSortStyle.Ascending
            };
            _dctValueLists.Add(type, valueList);
        }

        // to publish event from view to presenter
        public event EventHandler<EventArgs> UserControlUpdateRequested;

        public void ShowGeometrySupportView()
        {
            // Shows the dockable pane keyed Geometry that InitializeComponent sets up to hold the
            // geometry panel.
            ultraDockManager1.ControlPanes["Geometry"].Show();
        }

        private void SetGridCell(UltraGridCell cell)
        {
            // Only Requirements and Control cells are handled. Each change runs in an undo/redo
            // transaction captioned from the column's caption and is committed after
            // ControlsHelper has applied the cell; if it throws, Commit is skipped and the using
            // block still disposes the transaction.
            switch (cell.Column.Key)
            {
                case "Requirements":
                    using (_undoRedoArea.Start(string.Format(BuildingListUserControlResources.ChangeGridCellFormat, BuildingListUserControlResources.BuildingRequirements)))
                    {
                        ControlsHelper.SetGridCell<DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData, DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate>(cell);
                        _undoRedoArea.Commit();
                    }
                    break;
                case "Control":
                    using (_undoRedoArea.Start(string.Format(BuildingListUserControlResources.ChangeGridCellFormat, BuildingListUserControlResources.BuildingControl)))
                    {
                        ControlsHelper.SetGridCell<DomainModel.ProjectModel.BuildingControlModel.BuildingControlData, DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate>(cell);
                        _undoRedoArea.Commit();
                    }
                    break;
            }
        }

        private static void UpdateCellStyle(UltraGridCell cell)
        {
            // Matches the column by its ToString text against the same two keys and leaves all
            // other cells unstyled.
            switch (cell.Column.ToString())
            {
                case "Requirements":
                    ControlsHelper.UpdateCellStyle<DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData, DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate>(cell);
                    break;
                case "Control":
                    ControlsHelper.UpdateCellStyle<DomainModel.ProjectModel.BuildingControlModel.BuildingControlData, DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate>(cell);
                    break;
            }
        }

        public void SetColumnVisibility(string key, bool hidden)
        {
            // Hides or shows a root-band column by key; the caller supplies a column key from band
            // 0.
            grdBuildings.DisplayLayout.Bands[0].Columns[key].Hidden = hidden;
        }

        /// <summary>
        ///     Notify observers of UserControlUpdateRequested event
        /// </summary>
        protected virtual void OnUpdateUserControl()
        {
            // Does nothing when no handler is subscribed.
            UserControlUpdateRequested?.Invoke(this, EventArgs.Empty);
        }

        private static DomainModel.Interfaces.IProjectManager ProjectManager
        {
            // Resolved from the container on every access rather than cached.
            get { return ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>(); }
        }

        private void AddGroupDefinitionsForBuildingsView()
        {
            // Created once and only outside design mode. It receives the grid, the presenter's
            // buildings and the undo area, is added to components so Dispose releases it, and is
            // initialized after being added.
            if (_groupDefinitionsView == null && !OperationInfoBase.IsInDesignMode)
            {
                _groupDefinitionsView = new GroupDefinitionsForBuildingsComponent(grdBuildings, Presenter.Buildings, _undoRedoArea);
                components.Add(_groupDefinitionsView);
                _groupDefinitionsView.Initialize();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases every component added to it, the group definitions
            // component included.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Edit, Modify and Export toolbars are all docked at the bottom, and
        /// the tool keys that the handlers switch on are assigned here, along with the ToolClick,
        /// ToolValueChanged and grid event wiring. The geometry panel sits in a dockable pane keyed
        /// Geometry, and the dock manager saves and loads its layout under its settings key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var appearance1 = new Infragistics.Win.Appearance();
            var ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Edit");
            var buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(NewKey);
            var buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CopyKey);
            var buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(DeleteKey);
            var ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Modify");
            var labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("ChangeSelection");
            var comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool(TemplateTypeKey);
            var comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool(SetSelectionTemplateKey);
            var buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ApplySelectionTemplateKey);
            var ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Export");
            var buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ExcelKey);
            var buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(NewKey);
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CopyKey);
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(DeleteKey);
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            var labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("ChangeSelection");
            var appearance8 = new Infragistics.Win.Appearance();
            var comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool(TemplateTypeKey);
            var valueList1 = new Infragistics.Win.ValueList(0);
            var comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool(SetSelectionTemplateKey);
            var valueList2 = new Infragistics.Win.ValueList(0);
            var buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ApplySelectionTemplateKey);
            var buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ExcelKey);
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("4e8e317e-56e6-4de4-b7a5-6495d32790ff"));
            var dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d51b927f-342a-4f1a-b6b5-c2d41c6da7e4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4e8e317e-56e6-4de4-b7a5-6495d32790ff"), -1);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildingListUserControl));
            this.geometryPanel = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.optionSetCalculatedBuilding = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.grdBuildings = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ViewComponentBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ViewComponentBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ViewComponentBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ViewComponentBaseUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ViewComponentBaseUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ViewComponentBaseUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ViewComponentBaseUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ViewComponentBaseAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionSetCalculatedBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // geometryPanel
            // 
            this.helpProvider1.SetHelpKeyword(this.geometryPanel, resources.GetString("geometryPanel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.geometryPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("geometryPanel.HelpNavigator"))));
            resources.ApplyResources(this.geometryPanel, "geometryPanel");
            this.geometryPanel.Name = "geometryPanel";
            this.helpProvider1.SetShowHelp(this.geometryPanel, ((bool)(resources.GetObject("geometryPanel.ShowHelp"))));
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.optionSetCalculatedBuilding);
            this.ultraPanel1.ClientArea.Controls.Add(this.grdBuildings);
            this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Top);
            this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Bottom);
            this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Left);
            this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Right);
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // optionSetCalculatedBuilding
            // 
            this.helpProvider1.SetHelpKeyword(this.optionSetCalculatedBuilding, resources.GetString("optionSetCalculatedBuilding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.optionSetCalculatedBuilding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionSetCalculatedBuilding.HelpNavigator"))));
            this.optionSetCalculatedBuilding.ItemOrigin = new System.Drawing.Point(17, 3);
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            this.optionSetCalculatedBuilding.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            resources.ApplyResources(this.optionSetCalculatedBuilding, "optionSetCalculatedBuilding");
            this.optionSetCalculatedBuilding.Name = "optionSetCalculatedBuilding";
            this.helpProvider1.SetShowHelp(this.optionSetCalculatedBuilding, ((bool)(resources.GetObject("optionSetCalculatedBuilding.ShowHelp"))));
            this.optionSetCalculatedBuilding.TextIndentation = 1000;
            // 
            // grdBuildings
            // 
            this.grdBuildings.DisplayLayout.GroupByBox.Prompt = resources.GetString("grdBuildings.DisplayLayout.GroupByBox.Prompt");
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Blue;
            this.grdBuildings.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
            this.grdBuildings.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBuildings.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdBuildings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdBuildings.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.grdBuildings.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdBuildings.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdBuildings.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdBuildings.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.grdBuildings, "grdBuildings");
            this.helpProvider1.SetHelpKeyword(this.grdBuildings, resources.GetString("grdBuildings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdBuildings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdBuildings.HelpNavigator"))));
            this.grdBuildings.Name = "grdBuildings";
            this.helpProvider1.SetShowHelp(this.grdBuildings, ((bool)(resources.GetObject("grdBuildings.ShowHelp"))));
            this.grdBuildings.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdBuildingsInitializeLayout);
            this.grdBuildings.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GrdBuildingsAfterRowCollapsed);
            this.grdBuildings.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdBuildingsClickCellButton);
            this.grdBuildings.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdBuildingsAfterCellListCloseUp);
            this.grdBuildings.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdBuildingsAfterSelectChange);
            this.grdBuildings.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.GrdBuildingsBeforeExitEditMode);
            this.grdBuildings.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GrdBuildingsBeforeCellUpdate);
            this.grdBuildings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdBuildingsKeyDown);
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Top
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ViewComponentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Top, "_ViewComponentBase_Toolbars_Dock_Area_Top");
            this._ViewComponentBase_Toolbars_Dock_Area_Top.Name = "_ViewComponentBase_Toolbars_Dock_Area_Top";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListLarge = this.imageListLarge;
            this.ultraToolbarsManager.ImageListSmall = this.imageListSmall;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingSize = new System.Drawing.Size(185, 26);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool5});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 1;
            ultraToolbar2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingSize = new System.Drawing.Size(107, 24);
            labelTool1.InstanceProps.Width = 127;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            comboBoxTool3,
            buttonTool6});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 2;
            ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.FloatingSize = new System.Drawing.Size(107, 50);
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9});
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            appearance2.Image = "New.ico";
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = "New.ico";
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = "Copy.ico";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = "Copy.ico";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance6.Image = "Delete.ico";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = "Delete.ico";
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance8, "appearance8");
            labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(labelTool2.SharedPropsInternal, "labelTool2.SharedPropsInternal");
            labelTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool2.SharedPropsInternal.Width = 180;
            comboBoxTool2.ValueList = valueList1;
            resources.ApplyResources(comboBoxTool2, "comboBoxTool2");
            comboBoxTool2.ForceApplyResources = "SharedPropsInternal|";
            resources.ApplyResources(comboBoxTool4.SharedPropsInternal, "comboBoxTool4.SharedPropsInternal");
            comboBoxTool4.SharedPropsInternal.Width = 180;
            comboBoxTool4.ValueList = valueList2;
            resources.ApplyResources(comboBoxTool4, "comboBoxTool4");
            comboBoxTool4.ForceApplyResources = "|SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = "table.ico";
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = "table.ico";
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool4,
            buttonTool7,
            labelTool2,
            comboBoxTool2,
            comboBoxTool4,
            buttonTool8,
            buttonTool10});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.UltraToolbarsManagerToolValueChanged);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Copy.ico");
            this.imageListLarge.Images.SetKeyName(1, "Delete.ico");
            this.imageListLarge.Images.SetKeyName(2, "New.ico");
            this.imageListLarge.Images.SetKeyName(3, "table.ico");
            this.imageListLarge.Images.SetKeyName(4, "Edit.ico");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Copy.ico");
            this.imageListSmall.Images.SetKeyName(1, "Delete.ico");
            this.imageListSmall.Images.SetKeyName(2, "New.ico");
            this.imageListSmall.Images.SetKeyName(3, "table.ico");
            this.imageListSmall.Images.SetKeyName(4, "Edit.ico");
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Bottom
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, "_ViewComponentBase_Toolbars_Dock_Area_Bottom");
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.Name = "_ViewComponentBase_Toolbars_Dock_Area_Bottom";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Left
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ViewComponentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Left, "_ViewComponentBase_Toolbars_Dock_Area_Left");
            this._ViewComponentBase_Toolbars_Dock_Area_Left.Name = "_ViewComponentBase_Toolbars_Dock_Area_Left";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ViewComponentBase_Toolbars_Dock_Area_Right
            // 
            this._ViewComponentBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ViewComponentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Right, "_ViewComponentBase_Toolbars_Dock_Area_Right");
            this._ViewComponentBase_Toolbars_Dock_Area_Right.Name = "_ViewComponentBase_Toolbars_Dock_Area_Right";
            this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._ViewComponentBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VisualStudio2008;
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockableControlPane1.Control = this.geometryPanel;
            dockableControlPane1.Key = "Geometry";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(46, 76, 200, 100);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(1063, 366);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.SaveSettings = true;
            this.ultraDockManager1.SettingsKey = "BuildingListUserControl.ultraDockManager1";
            this.ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2008;
            // 
            // _ViewComponentBaseUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaLeft, "_ViewComponentBaseUnpinnedTabAreaLeft");
            this._ViewComponentBaseUnpinnedTabAreaLeft.Name = "_ViewComponentBaseUnpinnedTabAreaLeft";
            this._ViewComponentBaseUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaLeft, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.ShowHelp"))));
            // 
            // _ViewComponentBaseUnpinnedTabAreaRight
            // 
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaRight, "_ViewComponentBaseUnpinnedTabAreaRight");
            this._ViewComponentBaseUnpinnedTabAreaRight.Name = "_ViewComponentBaseUnpinnedTabAreaRight";
            this._ViewComponentBaseUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaRight, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.ShowHelp"))));
            // 
            // _ViewComponentBaseUnpinnedTabAreaTop
            // 
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaTop, "_ViewComponentBaseUnpinnedTabAreaTop");
            this._ViewComponentBaseUnpinnedTabAreaTop.Name = "_ViewComponentBaseUnpinnedTabAreaTop";
            this._ViewComponentBaseUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaTop, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.ShowHelp"))));
            // 
            // _ViewComponentBaseUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaBottom, "_ViewComponentBaseUnpinnedTabAreaBottom");
            this._ViewComponentBaseUnpinnedTabAreaBottom.Name = "_ViewComponentBaseUnpinnedTabAreaBottom";
            this._ViewComponentBaseUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaBottom, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.ShowHelp"))));
            // 
            // _ViewComponentBaseAutoHideControl
            // 
            resources.ApplyResources(this._ViewComponentBaseAutoHideControl, "_ViewComponentBaseAutoHideControl");
            this._ViewComponentBaseAutoHideControl.Name = "_ViewComponentBaseAutoHideControl";
            this._ViewComponentBaseAutoHideControl.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this._ViewComponentBaseAutoHideControl, ((bool)(resources.GetObject("_ViewComponentBaseAutoHideControl.ShowHelp"))));
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this.windowDockingArea1, ((bool)(resources.GetObject("windowDockingArea1.ShowHelp"))));
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.geometryPanel);
            resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.helpProvider1.SetShowHelp(this.dockableWindow1, ((bool)(resources.GetObject("dockableWindow1.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // BuildingListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ViewComponentBaseAutoHideControl);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaTop);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaBottom);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaLeft);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaRight);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "BuildingListUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = BuildingListUserControlResources.BuildingListUserControl_Buildings;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionSetCalculatedBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.ultraDockManager1)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
