/*
 * Shows the project's rooms in an editable, groupable grid, with a docked geometry panel whose
 * cell selection is kept in step with the grid's row selection. A presenter created in the
 * constructor drives the control through the view interface. It supplies the value lists for the
 * drop-down columns, the template types and the templates for the chosen type, and it listens to
 * the TemplateSelected and UpdateUserControl events. The toolbar can apply one template to all
 * selected rooms, number unnumbered rooms, name unnamed rooms, or export to Excel, and each room
 * edit runs inside an undo/redo transaction that is committed explicitly. Init must follow
 * construction and DeInit reverses its subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Ogre;
using OgreCAD;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomListView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;
using EmissionData = Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData;
using KeyEventArgs = Gardavik.NuoGui.Presenters.GuiComponents.RoomListView.KeyEventArgs;
using Ventilation = Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.VentilationData;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using Resources = Gardavik.NuoGui.Views.GuiComponents.Properties.Resources;

// ReSharper disable once InconsistentNaming
namespace Gardavik.NuoGui.Views.GuiComponents.RoomListView
{
  /// <summary>
  /// The grid, toolbars and dockable geometry pane come from InitializeComponent, and the presenter
  /// and undo area come from the service locator. Outside design mode, all room edits in this
  /// control go through the shared undo area.
  /// </summary>
  public class RoomListUserControl : ViewComponentBase, IRoomListView
  {
    #region Private Fields

    /// <summary>
    /// Set when a group-by row collapses. SelectionChangeForGeometry reads it so that a group row
    /// still selected after collapsing does not re-select and re-expand its children. It is cleared
    /// once a selection pass completes.
    /// </summary>
    private bool _groupByRowIsCollapsing;
    /// <summary>
    /// Counts child rows that were selected by expanding a group-by row but have not yet been seen
    /// as room rows. While it is above zero, _selectedCells keeps growing across calls instead of
    /// being rebuilt.
    /// </summary>
    private int _numUnprocessedChildRows;
    private OgreCadPanel _ocPanel;
    /// <summary>
    /// Geometry cells of the selected room rows. They are handed to the geometry presenter only
    /// when no child rows remain unprocessed.
    /// </summary>
    private List<DomainModel.GeometryModel.Cell> _selectedCells;
    /// <summary>
    /// Assigned only outside design mode, so it stays null in the designer. Init, DeInit and every
    /// edit path rely on it being set.
    /// </summary>
    private readonly UndoRedoArea _undoRedoArea;
    /// <summary>
    /// Filled by SetValueList and read by GrdRoomsInitializeLayout to feed the drop-down columns.
    /// Dictionary.Add throws if the same type is registered twice.
    /// </summary>
    private readonly Dictionary<Type, BindableValueList> _dctValueLists = new Dictionary<Type, BindableValueList>();
    /// <summary>
    /// Stored by SetRooms and passed to the group definitions component when it is created on load.
    /// </summary>
    private IAssociationCollection<Room> _rooms;
    /// <summary>
    /// Created once on load, and never in design mode. While it is null, SetTemplateComboBox adds
    /// no group entries.
    /// </summary>
    private GroupDefinitionsForRoomsComponent _groupDefinitionsView;

    private System.ComponentModel.IContainer components;
    private ContextMenuStrip contextMenuStripExport;
    private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
    private Infragistics.Win.UltraWinDock.AutoHideControl _ViewComponentBaseAutoHideControl;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaBottom;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaTop;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaRight;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaLeft;
    private Panel geometryPanel;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
    private ImageList imageListSmall;
    private Infragistics.Win.Misc.UltraPanel ViewComponentBase_Fill_Panel;
    private Infragistics.Win.Misc.UltraPanel ultraPanel;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinGrid.UltraGrid grdRooms;
    private ImageList imageListLarge;
    private HelpProvider helpProvider1;

    #endregion

    #region Public Constructors

    public RoomListUserControl()
    {
      InitializeComponent();

      // The container receives the coupling-aspects and group components added after load, and
      // Dispose releases it.
      if (this.components == null)
        this.components = new Container();

      this.PreventHideAll = true;
      this.ShowLabelOnEmpty = false;

      // In design mode no services are resolved, so the presenter and the undo area stay unset.
      if (!OperationInfoBase.IsInDesignMode)
      {
        var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
        var aspectTemplateContainer = ServiceLocator.Container.Resolve<AspectTemplateContainer>();
        var filter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
        var aspectDefinitions = filter.Definitions;
        var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
        var moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
        ViewPresenter = new RoomListViewPresenter(this, aspectTemplateContainer, aspectDefinitions, eventAggregator, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider);
        _undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
      }

      // This runs before any data is bound, so all four toolbar tools start disabled while the
      // bound list is empty.
      this.UpdateButtons();

      // These grid defaults are set after InitializeComponent, so they override anything the
      // designer set for the same properties.
      this.grdRooms.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
      this.grdRooms.DisplayLayout.Override.DefaultRowHeight = 24;
      this.grdRooms.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
      this.grdRooms.MouseWheel += GridOnMouseWheel;
    }

    // Prevent from being scrolled when mouse is over a room list combo drop down list
    private static void GridOnMouseWheel(object sender, MouseEventArgs e)
    {
      // The handler only acts on an active cell styled as a drop-down list whose list is closed.
      // Marking the wheel event handled and clearing the active cell keeps the wheel from acting
      // on that cell, and an open list is left alone. The cast relies on WinForms passing
      // HandledMouseEventArgs for wheel messages.
      var grid = (UltraGrid) sender;
      var cell = grid.ActiveCell;

      if (cell != null && cell.StyleResolved == ColumnStyle.DropDownList && !cell.DroppedDown)
      {
        ((HandledMouseEventArgs) e).Handled = true;
        grid.ActiveCell = null;
      }
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised with the selected template-type key whenever the type combo is repopulated or its
    /// selection changes.
    /// </summary>
    public event EventHandler<KeyEventArgs> TemplateSelected;
    /// <summary>
    /// Raised from UpdateControls while the child layout is still suspended.
    /// </summary>
    public event EventHandler<EventArgs> UpdateUserControl;

    #endregion

    #region IRoomView Members

    public void SetColumnVisibility(string key, bool hidden)
    {
      // The key must name a column of the first band; otherwise the indexer throws.
      grdRooms.DisplayLayout.Bands[0].Columns[key].Hidden = hidden;
    }

    public void ShowGeometrySupportView()
    {
      // "Geometry" is the key of the dockable pane that InitializeComponent creates around
      // geometryPanel.
      ultraDockManager1.ControlPanes["Geometry"].Show();
    }

    public void SetValueList(Type type, BindingSource bindingSource)
    {
      // The list shows each item's Name, sorted ascending, and is bound to the caller's source.
      // GrdRoomsInitializeLayout looks up the Building, EpgSpace and six aspect data types, so all
      // eight must be registered before the grid lays out its columns, or a KeyNotFoundException
      // follows.
      var valueList = new BindableValueList
      {
        DataSource = bindingSource,
        BindingContext = BindingContext,
        DisplayMember = "Name",
        ValueMember = "//",
        SortStyle = ValueListSortStyle.Ascending
      };

      _dctValueLists.Add(type, valueList);
    }

    /// <summary>
    /// En/disables the templates belonging to the optionally attached modules
    /// and populates the values list with definitions for aspects.
    /// </summary>
    public void SetTemplateComboBox(IDictionary<string, bool> templatesVisibility, IList<AspectDefinitionBase> aspectDefinitions)
    {
      // The combo is rebuilt from scratch on every call. The dictionary indexer throws if any of
      // the ten fixed keys below is missing, so the caller must supply all ten, true or false.
      var tool = (ComboBoxTool)ultraToolbarsManager.Tools["cmbTemplateType"];
      tool.ValueList.ValueListItems.Clear();

      if (templatesVisibility["InputState"])
        tool.ValueList.ValueListItems.Add("InputState", RoomlistUserControlResources.TemplatesInputState);

      if (templatesVisibility["UseInCalculations"])
        tool.ValueList.ValueListItems.Add("UseInCalculations", RoomlistUserControlResources.TemplatesCalculate);

      if (templatesVisibility["Building"])
        tool.ValueList.ValueListItems.Add("Building", RoomlistUserControlResources.TemplatesBuilding);

      if (templatesVisibility["EpgSpace"])
        tool.ValueList.ValueListItems.Add("EpgSpace", RoomlistUserControlResources.TemplatesEpgSpace);

      if (templatesVisibility["RoomRequirements"])
        tool.ValueList.ValueListItems.Add("RoomRequirements", RoomlistUserControlResources.TemplatesRoomRequirements);

      if (templatesVisibility["Organisation"])
        tool.ValueList.ValueListItems.Add("Organisation", RoomlistUserControlResources.TemplatesOrganisation);

      if (templatesVisibility["Architectural"])
        tool.ValueList.ValueListItems.Add("Architectural", RoomlistUserControlResources.TemplatesArchitectural);

      if (templatesVisibility["Ventilation"])
        tool.ValueList.ValueListItems.Add("Ventilation", RoomlistUserControlResources.TemplatesVentilation);

      if (templatesVisibility["Emission"])
        tool.ValueList.ValueListItems.Add("Emission", RoomlistUserControlResources.TemplatesEmission);

      if (templatesVisibility["EmissionDhw"])
        tool.ValueList.ValueListItems.Add("EmissionDhw", RoomlistUserControlResources.TemplatesEmissionDhw);

      // Aspect and group entries get a composite key from CreateFullKey. The toolbar click handler
      // splits that key again with TryParseFullKey to find the matching grid column.
      foreach (var definition in aspectDefinitions)
      {
        var key = RoomListViewPresenter.CreateFullKey("Aspect", definition.TypeId);
        tool.ValueList.ValueListItems.Add(key, definition.Caption);
      }

      // The group view exists only after the load handler has run, so a call made before load
      // lists no groups.
      if (_groupDefinitionsView != null)
        foreach (var definition in _groupDefinitionsView.GroupDefinitions)
        {
          var key = RoomListViewPresenter.CreateFullKey("Group", definition.TypeId);
          tool.ValueList.ValueListItems.Add(key, definition.Caption);
        }

      // Selecting the first entry and raising TemplateSelected makes the presenter fill the
      // template combo for that type. With no entries, nothing is selected and no event is raised.
      if (tool.ValueList.ValueListItems.Count > 0)
      {
        tool.SelectedIndex = 0;

        var templateKey = tool.ValueList.ValueListItems[0].DataValue.ToString();
        OnAspectTemplateSelected(templateKey);
      }
    }

    public void UpdateTemplateValueList(Dictionary<object, string> listItems)
    {
      // The template list is replaced wholesale, and the first entry is selected so Apply has a
      // value. An empty dictionary leaves no selection, and Apply then changes nothing.
      var tool = (ComboBoxTool) ultraToolbarsManager.Tools["cmbSetSelectionTemplate"];

      if (tool.ValueList.ValueListItems.Count > 0)
        tool.ValueList.ValueListItems.Clear();

      foreach (var item in listItems)
        tool.ValueList.ValueListItems.Add(item.Key, item.Value);

      if (tool.ValueList.ValueListItems.Count > 0)
        tool.SelectedIndex = 0;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The geometry panel has to exist before its listeners are attached, because
    /// AddGeometrySelectionChangedListeners reads _ocPanel.Presenter. Subscribing to CommandDone
    /// needs _undoRedoArea, which is only set outside design mode.
    /// </summary>
    public override void Init()
    {
      base.Init();

      AddOgreCadPanel();
      SetBindings();
      AddGeometrySelectionChangedListeners();
      _undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
    }

    private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs commandDoneEventArgs)
    {
      // Undo and redo change room values behind the grid, so each row's display is redrawn from
      // its bound object. A commit needs nothing, because its edits came through the grid. Any
      // other command type throws, so a new CommandType value must be added here.
      switch (commandDoneEventArgs.CommandType)
      {
        case CommandType.Commit:
          break;
        case CommandType.Undo:
        case CommandType.Redo:
          // Refresh only visible rows
          foreach (var row in grdRooms.Rows)
            row.Refresh(RefreshRow.RefreshDisplay);

          break;
        default:
          var msg = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, commandDoneEventArgs.CommandType);
          throw new InvalidOperationException(msg);
      }
    }

    public override void DeInit()
    {
      // Reverses Init. _ocPanel.DeInit assumes Init has created the panel.
      _undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
      RemoveGeometrySelectionChangedListeners();
      _ocPanel.DeInit();
      base.DeInit();
    }

    #endregion

    #region Private Methods

    private void AddGeometrySelectionChangedListeners()
    {
      // For selection synchronisation between ObjectList & OgreCAD
      if (_ocPanel.Presenter != null)
        _ocPanel.Presenter.CellSelectionChanged += CellSelectionChanged;
    }

    private void RemoveGeometrySelectionChangedListeners()
    {
      // For selection synchronisation between ObjectList & OgreCAD
      if (_ocPanel.Presenter != null)
        _ocPanel.Presenter.CellSelectionChanged -= CellSelectionChanged;
    }

    private void SetBindings()
    {
      // Registers the grid with the base class's control set, using an empty binding member.
      this.ViewControlContainer.Set = new ControlSet(new ControlInfo(this.grdRooms, string.Empty));
    }

    #endregion

    #region Overriden Methods

    protected override void UpdateControls()
    {
      base.UpdateControls();
      // Layout is suspended for the whole refresh and resumed with performLayout true at the end,
      // so the grid, buttons and any UpdateUserControl subscribers change without intermediate
      // layouts.
      this.SuspendLayout();
      // Suspend the layout of the child controls while updating everything.
      // This way controls sizing etc can happen more quickly without visual confusion.
      ControlsHelper.SuspendLayoutChildren(this.Controls);

      this.grdRooms.Visible = true;
      this.grdRooms.Enabled = true;

      UpdateCellStyles();
      UpdateButtons();

      OnUpdateUserControl();

      // Resume the layout of the child controls.
      ControlsHelper.ResumeLayoutChildren(this.Controls);
      this.ResumeLayout(true);
    }

    #endregion

    #region UI Event Handlers

    private void RoomListUserControlOnLoad(object sender, EventArgs e)
    {
      // Both views are created on load, not in the constructor. They need the grid and, for
      // groups, the rooms passed to SetRooms. Both skip in design mode.
      AddGroupDefinitionsForRoomsView();
      AddCouplingLevelAspectsView();
    }

    private void CellSelectionChanged(CellSelectionEventArgs e)
    {
      // A selection made in the geometry view replaces the grid selection. The rows are cleared
      // first, then every room row is set according to whether its cell is among e.Cells, walking
      // down through group-by rows.
      this.grdRooms.Selected.Rows.Clear();
      SelectRowsForCells(e.Cells, this.grdRooms.Rows);
    }

    private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "btnApplySelectionTemplate":
          {
            // Without selected rows, or without a template type, the handler returns. A missing
            // template breaks out of the switch, which has the same effect.
            if (this.grdRooms.Selected?.Rows == null || this.grdRooms.Selected.Rows.Count == 0)
              return;

            var cmbTemplateType = (ComboBoxTool)this.ultraToolbarsManager.Tools["cmbTemplateType"];
            var cmbSetSelectionTemplate = (ComboBoxTool)this.ultraToolbarsManager.Tools["cmbSetSelectionTemplate"];
            if ((cmbTemplateType.SelectedItem == null))
              return;

            var templateKey = ((ValueListItem)cmbTemplateType.SelectedItem).DataValue.ToString();
            var valueListItem = (ValueListItem)cmbSetSelectionTemplate.SelectedItem;
            if (valueListItem == null)
              break;

            // All rows are changed inside one undo transaction, so applying a template to many
            // rooms is undone in one step. Group-by rows are skipped because they have no room
            // behind them.
            using (_undoRedoArea.Start(RoomlistUserControlResources.EditRooms))
            {
              foreach (var row in this.grdRooms.Selected.Rows)
              {
                if (row.IsGroupByRow)
                  continue;

                // InputState and UseInCalculations write the bound cell value directly. The six
                // aspect data columns go through ControlsHelper.SetCell with their data and
                // template types. Building and EpgSpace associate the room with the chosen object
                // and then refresh the row, because those unbound columns are only refilled during
                // row initialisation.
                switch (templateKey)
                {
                  case "InputState":
                    row.Cells["InputState"].Value = valueListItem.DataValue;
                    break;
                  case "Ventilation":
                    ControlsHelper.SetCell<Ventilation, VentilationTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "Organisation":
                    ControlsHelper.SetCell<OrganisationData, OrganizationTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "RoomRequirements":
                    ControlsHelper.SetCell<RoomRequirementsData, RoomRequirementsTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "Architectural":
                    ControlsHelper.SetCell<ArchitecturalData, ArchitecturalTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "Emission":
                    ControlsHelper.SetCell<EmissionData, EmissionTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "EmissionDhw":
                    ControlsHelper.SetCell<EmissionDhwData, EmissionDhwTemplate>(row.Cells[templateKey], valueListItem.DataValue);
                    break;
                  case "Building":
                    var building = (Building)valueListItem.DataValue;
                    building.AssociateRoom((Room)row.ListObject);
                    row.Refresh(RefreshRow.RefreshDisplay);
                    break;
                  case "EpgSpace":
                    var epgSpace = (EpgSpace)valueListItem.DataValue;
                    epgSpace.AssociateRoom((Room)row.ListObject);
                    row.Refresh(RefreshRow.RefreshDisplay);
                    break;
                  case "UseInCalculations":
                    row.Cells["UseInCalculations"].Value = valueListItem.DataValue;
                    break;
                  default:
                    // A parsed key yields a prefix and a Guid. Its upper-case hyphenated string is
                    // the column key of the aspect or group column. For "Aspect", the template is
                    // replaced and the override flag is cleared; for "Group", the group is
                    // replaced. Any other prefix, or a key that does not parse, changes nothing.
                    if (RoomListViewPresenter.TryParseFullKey(templateKey, out (string, Guid) key))
                    {
                      var value = key.Item2.ToString().ToUpperInvariant();
                      if (key.Item1 == "Aspect")
                      {
                        var appliedAspect = ((AppliedAspectWrapper)row.Cells[value].Value).Aspect;
                        appliedAspect.Template = (AspectTemplate)valueListItem.DataValue;
                        appliedAspect.IsOverridden = false;
                      }
                      else if (key.Item1 == "Group")
                      {
                        var appliedGroup = (AppliedGroupWrapper)row.Cells[value].Value;
                        appliedGroup.Group = (Group)valueListItem.DataValue;
                      }
                    }
                    break;
                }
              }

              // The commit runs under an activity indicator. The geometry selection is then pushed
              // again, because the edited rows may have changed.
              using (ActivityIndicatorHelper.Show(RoomlistUserControlResources.UltraToolbarsManagerToolClick_ChangesAreApplied, this))
              {
                _undoRedoArea.Commit();
                SelectionChangeForGeometry();
              }

              //resort
              this.grdRooms.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
            }
            break;
          }
        case "btnExcel":
          // Exports the grid under the localized "Rooms" name.
          this.grdRooms.SaveToExcelFile(RoomlistUserControlResources.Rooms);
          break;
        case "btnAutoNumber":
          FillRoomNumbers();
          break;
        case "btnAutoName":
          FillRoomNames();
          break;
      }
    }

    private void UltraToolbarsManagerToolValueChanged(object sender, ToolEventArgs e)
    {
      // Only the template-type combo reacts here. Changing the template combo just stores the
      // choice until Apply is clicked.
      if (e.Tool.Key == "cmbTemplateType")
      {
        var cmbTemplateType = (ComboBoxTool)this.ultraToolbarsManager.Tools["cmbTemplateType"];
        if ((cmbTemplateType.SelectedItem == null))
          return;

        var templateKey = ((ValueListItem)cmbTemplateType.SelectedItem).DataValue.ToString();
        OnAspectTemplateSelected(templateKey);
      }
    }

    private void GrdRoomsInitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      // Extended selection lets several rows be selected, so one template can be applied to all of
      // them.
      this.grdRooms.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;

      var band = e.Layout.Bands[0];
      var cols = band.Columns;

      ControlsHelper.ResetColumnSettings();

      // The input-state column shows an image drawn in InitializeRow. Clicking it selects the row
      // instead of editing, and a double click cycles the state.
      var inputStateColumn = ControlsHelper.SetColumn(cols["InputState"], "", 25);
      inputStateColumn.Style = ColumnStyle.Image;
      inputStateColumn.CellClickAction = CellClickAction.RowSelect;

      // This unbound button column is the only button-styled column, so ClickCellButton always
      // comes from it and opens the room's tab. It is excluded from group-by.
      var usageColumn = ControlsHelper.AddUnboundColumn(band, "EditRoom", "", 20);
      usageColumn.Style = ColumnStyle.Button;
      usageColumn.ButtonDisplayStyle = ButtonDisplayStyle.Always;
      usageColumn.CellButtonAppearance.Image = imageListSmall.Images["Edit.ico"];
      usageColumn.CellButtonAppearance.ImageVAlign = VAlign.Middle;
      usageColumn.DefaultCellValue = "";
      usageColumn.AllowGroupBy = DefaultableBoolean.False;

      // Calculate
      var calculateCol = ControlsHelper.SetColumn(cols["UseInCalculations"], RoomlistUserControlResources.Calculate, 50);
      calculateCol.Style = ColumnStyle.CheckBox;

      // Building
      var buildingColumn = ControlsHelper.AddUnboundColumn(band, "Building", typeof(Building), RoomlistUserControlResources.Building, 130);
      buildingColumn.GroupByMode = GroupByMode.Text;
      buildingColumn.Style = ColumnStyle.DropDownList;
      buildingColumn.ValueList = _dctValueLists[typeof(Building)];
      band.SortedColumns.Add(buildingColumn, false);
      // One comparer instance is shared by every column that gets a SortComparer below.
      var comparer = new AlphaNumericStringGridCellComparer();
      buildingColumn.SortComparer = comparer;

      // Epg space
      var epgspaceColumn = ControlsHelper.AddUnboundColumn(band, "EpgSpace", typeof(EpgSpace), RoomlistUserControlResources.EpgSpace, 130);
      epgspaceColumn.GroupByMode = GroupByMode.Text;
      epgspaceColumn.Style = ColumnStyle.DropDownList;
      epgspaceColumn.ValueList = _dctValueLists[typeof(EpgSpace)];
      band.SortedColumns.Add(epgspaceColumn, false);
      epgspaceColumn.SortComparer = comparer;

      var roomNumberColumn = ControlsHelper.SetColumn(cols["RoomNumber"], RoomlistUserControlResources.Nr, 40);
      // An emptied number is stored as null instead of an empty string. The same setting is
      // applied to Name.
      roomNumberColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
      band.SortedColumns.Add(roomNumberColumn, false);
      roomNumberColumn.SortComparer = comparer;

      var roomNameColumn = ControlsHelper.SetColumn(cols["Name"], RoomlistUserControlResources.Name, 150);
      roomNameColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
      band.SortedColumns.Add(roomNameColumn, false);
      roomNameColumn.SortComparer = comparer;

      // Room requirements
      var roomRequirementsColumn = ControlsHelper.SetColumn(cols["RoomRequirements"], RoomlistUserControlResources.RoomRequirements, 150);
      roomRequirementsColumn.GroupByMode = GroupByMode.Text;
      roomRequirementsColumn.Style = ColumnStyle.DropDownList;
      roomRequirementsColumn.ValueList = _dctValueLists[typeof(RoomRequirementsData)];
      roomRequirementsColumn.SortComparer = comparer;

      // Organisation
      var organisationColumn = ControlsHelper.SetColumn(cols["Organisation"], RoomlistUserControlResources.Organisation, 150);
      organisationColumn.GroupByMode = GroupByMode.Text;
      organisationColumn.Style = ColumnStyle.DropDownList;
      organisationColumn.ValueList = _dctValueLists[typeof(OrganisationData)];
      organisationColumn.SortComparer = comparer;

      // Architectural
      var architecturalColumn = ControlsHelper.SetColumn(cols["Architectural"], RoomlistUserControlResources.Architectural, 150);
      architecturalColumn.GroupByMode = GroupByMode.Text;
      architecturalColumn.Style = ColumnStyle.DropDownList;
      architecturalColumn.ValueList = _dctValueLists[typeof(ArchitecturalData)];
      architecturalColumn.SortComparer = comparer;

      // Ventilation
      var ventilationColumn = ControlsHelper.SetColumn(cols["Ventilation"], RoomlistUserControlResources.Ventilation, 150);
      ventilationColumn.GroupByMode = GroupByMode.Text;
      ventilationColumn.Style = ColumnStyle.DropDownList;
      ventilationColumn.ValueList = _dctValueLists[typeof(Ventilation)];
      ventilationColumn.SortComparer = comparer;

      // Emission
      var emissionColumn = ControlsHelper.SetColumn(cols["Emission"], RoomlistUserControlResources.Emission, 150);
      emissionColumn.GroupByMode = GroupByMode.Text;
      emissionColumn.Style = ColumnStyle.DropDownList;
      emissionColumn.ValueList = _dctValueLists[typeof(EmissionData)];
      emissionColumn.SortComparer = comparer;

      // EmissionDhw
      var emissionDhwColumn = ControlsHelper.SetColumn(cols["EmissionDhw"], RoomlistUserControlResources.EmissionDhw, 150);
      emissionDhwColumn.GroupByMode = GroupByMode.Text;
      emissionDhwColumn.Style = ColumnStyle.DropDownList;
      emissionDhwColumn.ValueList = _dctValueLists[typeof(EmissionDhwData)];
      emissionDhwColumn.SortComparer = comparer;

      // This is called after all bound and unbound columns have been configured, so the helper
      // sees the complete column set.
      ControlsHelper.HideColumns(band);
    }

    private void GrdRoomsInitializeRow(object sender, InitializeRowEventArgs e)
    {
      //skip DataAreaAppearance change if row is a group row
      if (e.Row.Band.Index > 0)
        return;

      var inputStateCell = e.Row.Cells["InputState"];
      //first do it to be able to draw white on gray
      var inputStateBitmap = new Bitmap(15, 16);
      var g = Graphics.FromImage(inputStateBitmap);
      InputStateIconUserControl.DrawIcon(g, (InputStateType) inputStateCell.Value, new Rectangle(0,0,15,16));
      inputStateCell.Appearance.ImageBackground = inputStateBitmap;

      // Sets the value in the cell.

      var buildingCell = e.Row.Cells["Building"];
      var building = ((Room) buildingCell.Row.ListObject).GetBuilding();
      buildingCell.Value = building;

      var epqSpaceCell = e.Row.Cells["EpgSpace"];
      var epgSpace = ((Room) epqSpaceCell.Row.ListObject).GetEpgSpace();
      epqSpaceCell.Value = epgSpace;
    }

    private void GrdRoomsBeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
    {
      //prevent updates on aspects otherwise there are two undo entries: updating and changing the template
      switch (e.Cell.Column.Key)
      {
        case "Ventilation":
        case "Organisation":
        case "RoomRequirements":
        case "Architectural":
        case "Emission":
        case "EmissionDhw":
          e.Cancel = true;
          break;
      }
    }

    private void GrdRoomsBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
    {
      // Together with the close-up handler below, this routes finished edits to SetGridCell for
      // the active cell.
      SetGridCell(this.grdRooms.ActiveCell);
    }

    private void GrdRoomsAfterCellListCloseUp(object sender, CellEventArgs e)
    {
      SetGridCell(e.Cell);
    }

    private void GrdRoomsClickCellButton(object sender, CellEventArgs e)
    {
      // The room is read from the row's bound object, so this handler only works for room rows.
      ShowRoomForm((Room) e.Cell.Row.ListObject);
    }

    private void GrdRoomsDoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      if (e.Cell.Column.Key != "InputState")
        return;

      // A double click steps through the states: ToDo, then Preliminary, then Final, then back to
      // ToDo. Any other value throws.
      switch ((InputStateType)e.Cell.Value)
      {
        case InputStateType.ToDo:
          e.Cell.Value = InputStateType.Preliminary;
          break;
        case InputStateType.Preliminary:
          e.Cell.Value = InputStateType.Final;
          break;
        case InputStateType.Final:
          e.Cell.Value = InputStateType.ToDo;
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }

      e.Cell.Refresh();
    }

    private void GrdRoomsCellChange(object sender, CellEventArgs e)
    {
      // Leaving edit mode at once writes the toggled checkbox value to the bound room, instead of
      // waiting for focus to leave the cell.
      if (e.Cell.Column.Key == "UseInCalculations")
        this.grdRooms.PerformAction(UltraGridAction.ExitEditMode);
    }

    private void GrdRoomsAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      // Any change of grid selection is mirrored to the geometry view and refreshes the toolbar
      // buttons.
      SelectionChangeForGeometry();
    }

    private void GrdRoomsAfterRowCollapsed(object sender, RowEventArgs e)
    {
      var row = e.Row;
      // Collapsing a plain room row does not set the flag; only group-by rows do.
      if (row.IsGroupByRow)
        _groupByRowIsCollapsing = true;
    }

    private void GrdRoomsKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if ((e.Control) && (e.KeyCode == Keys.A))
      {
        // The key is marked handled so the grid does not process Ctrl+A itself. The rows of the
        // top-level collection are then added to the selection.
        e.Handled = true;
        this.grdRooms.Selected.Rows.AddRange((UltraGridRow[]) this.grdRooms.Rows.All);
      }
    }

    #endregion

    #region Private Methods

    protected virtual void OnAspectTemplateSelected(string templateKey)
    {
      TemplateSelected?.Invoke(this, new KeyEventArgs(templateKey));
    }

    protected virtual void OnUpdateUserControl()
    {
      UpdateUserControl?.Invoke(this, new EventArgs());
    }

    private void AddOgreCadPanel()
    {
      _ocPanel = new OgreCadPanel();
      _ocPanel.Init();
      _ocPanel.SetViewOnlyToolbars();
      _ocPanel.ShowSaveImpressionButton = true;
      _ocPanel.ShowSaveFloorPlansButton = true;
      _ocPanel.AllowShortcutKeys = false;
      // When the panel has no presenter, these settings are skipped. The selection listeners in
      // Init are then skipped too.
      if (_ocPanel.Presenter != null)
      {
        _ocPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.Normal;
        // Each pick in the geometry selects a single cell, and CellSelectionChanged turns it into
        // a grid selection.
        _ocPanel.Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.SingleCell;
        _ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, null, OgreCADPresenter.ResultTypes.ObjectPickResult);
      }

      //  Add OgrePanel and MenuStrip
      geometryPanel.Controls.Add(_ocPanel);
    }

    private void FillRoomNumbers()
    {
      // Existing numbers that parse as integers are collected first, so generated numbers never
      // reuse them. Non-numeric numbers such as "A5" block nothing.
      var numberAlreadyInUse = new List<int>();

      // search if already used and store them
      foreach (Room room in ViewBindingSource.List)
      {
        if (!string.IsNullOrEmpty(room.RoomNumber))
        {
          int nr;
          if (int.TryParse(room.RoomNumber, out nr))
            numberAlreadyInUse.Add(nr);
        }
      }

      // For example, with existing numbers "0003", "12" and "A5" and two empty rooms, the in-use
      // set is {3, 12}. The first empty room gets 1 ("0001") and the second gets 2 ("0002"). A
      // third empty room would get 4, because 3 is taken. The counter only rises, so generated
      // numbers never repeat. The "0000" format pads to four digits, and larger numbers keep all
      // their digits.
      using (_undoRedoArea.Start(RoomlistUserControlResources.EditRoomNumbers))
      {
        var autoGenerateNumber = 1;
        foreach (Room room in ViewBindingSource.List)
        {
          if (!string.IsNullOrEmpty(room.RoomNumber))
            continue;

          while (numberAlreadyInUse.Contains(autoGenerateNumber))
            autoGenerateNumber++;

          room.RoomNumber = autoGenerateNumber.ToString("0000");
          autoGenerateNumber++;
        }

        _undoRedoArea.Commit();
      }
    }

    private void FillRoomNames()
    {
      // Only empty names are filled. Each one is built as "<usage function> - <room type>", both
      // localized and evaluated for the current variant, and all changes form one undo step.
      using (_undoRedoArea.Start(RoomlistUserControlResources.EditRoomNames))
      {
        var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        var variant = projectManager.CurrentProjectVersion.CurrentVariant;

        foreach (Room room in ViewBindingSource.List)
        {
          if (string.IsNullOrEmpty(room.Name))
          {
            room.Name = ControlsHelper.ConvertLocalizedEnum(room.UsageFunction(variant)) + " - " + ControlsHelper.ConvertLocalizedEnum(room.GetRoomType(variant));
          }
        }

        _undoRedoArea.Commit();
      }
    }

    private void ShowRoomForm(Room activeRoom)
    {
      // Data is reloaded first so the grid shows current values. The parent chain is then walked
      // up to the hosting Form, and if that form has no MDI parent implementing IMdiParentView,
      // nothing is shown.
      grdRooms.Rows.Refresh(RefreshRow.ReloadData);

      Control parent = this.Parent;
      while (parent != null && !(parent is Form))
        parent = parent.Parent;

      var mdiParentView = ((Form) parent)?.MdiParent as IMdiParentView;
      mdiParentView?.ShowRoomTab(activeRoom);
    }

    private void UpdateCellStyles()
    {
      // The row styles are walked recursively, because group-by rows hold the room rows in child
      // bands.
      if ((this.grdRooms.Rows != null))
        UpdateCellStylesInRows(this.grdRooms.Rows);
    }
    
    private void UpdateButtons()
    {
      // Group-by rows do not count toward the selection. For example, three selected rows
      // including one group row give 2, which enables Apply, while a selected group row alone
      // gives 0. With an empty list, every tool is disabled whatever is selected.
      var selectedRowsCount = this.grdRooms.Selected.Rows.Count;
      var hasItems = ViewBindingSource.List.Count > 0;

      //we don't want to apply a template to a groupby row
      if (hasItems && selectedRowsCount > 0)
        foreach (UltraGridRow row in this.grdRooms.Selected.Rows)
        {
          if (row.IsGroupByRow)
            selectedRowsCount -= 1;
        }

      this.ultraToolbarsManager.Tools["btnApplySelectionTemplate"].SharedProps.Enabled = hasItems && selectedRowsCount > 0;
      this.ultraToolbarsManager.Tools["btnAutoName"].SharedProps.Enabled = hasItems;
      this.ultraToolbarsManager.Tools["btnAutoNumber"].SharedProps.Enabled = hasItems;
      this.ultraToolbarsManager.Tools["btnExcel"].SharedProps.Enabled = hasItems;
    }

    private void AddCouplingLevelAspectsView()
    {
      if (OperationInfoBase.IsInDesignMode)
        return;

      // The coupling component works on room-level aspects of the grid. Adding it to the container
      // makes the control's Dispose dispose it.
      var couplingSpec = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
      var couplingLevelAspectsComponent = new CouplingSpecificationAspectsComponent(couplingSpec, grdRooms);
      this.components.Add(couplingLevelAspectsComponent);
      couplingLevelAspectsComponent.Initialize();
    }

    private void AddGroupDefinitionsForRoomsView()
    {
      // The load handler may run again, so the view is created only once.
      if (_groupDefinitionsView != null)
        return;

      if (OperationInfoBase.IsInDesignMode)
        return;

      _groupDefinitionsView = new GroupDefinitionsForRoomsComponent(grdRooms, _rooms, _undoRedoArea);
      this.components.Add(_groupDefinitionsView);
      _groupDefinitionsView.Initialize();
    }

    /// <summary>
    /// To update the ogre panel when the list selection changes in the object list.
    /// </summary>
    private void SelectionChangeForGeometry()
    {
      // The cell list is rebuilt only when no expansion is pending. For example, selecting a
      // collapsed group row with 3 children raises the counter from 0 to 3, selects the children
      // and expands the row. Each room row seen afterwards lowers it by one until it is 0 again,
      // and only then are the accumulated cells pushed to the geometry view and the buttons
      // updated.
      if (_numUnprocessedChildRows == 0)
        _selectedCells = new List<DomainModel.GeometryModel.Cell>();

      foreach (UltraGridRow row in this.grdRooms.Selected.Rows)
      {
        if (row.IsGroupByRow)
        {
          // A group row that is still selected while collapsing is not expanded again, and its
          // children are not re-added to the selection.
          if (!_groupByRowIsCollapsing)
          {
            _numUnprocessedChildRows += row.ChildBands[0].Rows.Count;
            foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
              childRow.Selected = true;

            row.Expanded = true;
          }
        }
        else if (row.ListObject != null)
        {
          _selectedCells.Add(((Room) row.ListObject).Cell);
          if (_numUnprocessedChildRows > 0)
            _numUnprocessedChildRows--;
        }
      }

      if (_numUnprocessedChildRows == 0)
      {
        if (_ocPanel.Presenter != null)
          _ocPanel.Presenter.SelectedCells = _selectedCells;

        this.UpdateButtons();
        // The collapse flag is cleared only when the pass completes, so it covers every call made
        // while children are still pending.
        _groupByRowIsCollapsing = false;
      }
    }

    private void SetGridCell(UltraGridCell cell)
    {
      // Each handled column gets its own undo step, labelled with ChangeGridCellFormat and the
      // column caption. Name and RoomNumber take the cell's edited text. Aspect columns go through
      // ControlsHelper, because their direct update is cancelled in BeforeCellUpdate. Any other
      // column is ignored.
      switch (cell.Column.Key)
      {
        case "Name":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Name)))
          {
            var value = (Room) cell.Row.ListObject;
            value.Name = cell.Text;
            _undoRedoArea.Commit();
          }
          break;

        case "RoomNumber":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Nr)))
          {
            var value = (Room) cell.Row.ListObject;
            value.RoomNumber = cell.Text;
            _undoRedoArea.Commit();
          }
          break;

        case "Ventilation":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Ventilation)))
          {
            ControlsHelper.SetGridCell<Ventilation, VentilationTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "Organisation":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Organisation)))
          {
            ControlsHelper.SetGridCell<OrganisationData, OrganizationTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "RoomRequirements":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.RoomRequirements)))
          {
            ControlsHelper.SetGridCell<RoomRequirementsData, RoomRequirementsTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "Architectural":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Architectural)))
          {
            ControlsHelper.SetGridCell<ArchitecturalData, ArchitecturalTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "Emission":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Emission)))
          {
            ControlsHelper.SetGridCell<EmissionData, EmissionTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "EmissionDhw":
          using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.EmissionDhw)))
          {
            ControlsHelper.SetGridCell<EmissionDhwData, EmissionDhwTemplate>(cell);
            _undoRedoArea.Commit();
          }
          break;

        case "Building":
        case "EpgSpace":
          {
            var valueList = cell.ValueListResolved;
            // The association changes only if the drop-down has a selected index; -1 leaves it
            // unchanged. Either way, the cell is refreshed so it shows the room's actual building
            // or space again.
            if ((valueList != null) && valueList.SelectedItemIndex != -1)
            {
              if (cell.Column.Key == "Building")
                using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.Building)))
                {
                  var building = (Building) valueList.GetValue(valueList.SelectedItemIndex);
                  building.AssociateRoom((Room) cell.Row.ListObject);
                  _undoRedoArea.Commit();
                }
              else
                using (_undoRedoArea.Start(string.Format(RoomlistUserControlResources.ChangeGridCellFormat, RoomlistUserControlResources.EpgSpace)))
                {
                  var epgSpace = (EpgSpace) valueList.GetValue(valueList.SelectedItemIndex);
                  epgSpace.AssociateRoom((Room) cell.Row.ListObject);
                  _undoRedoArea.Commit();
                }
            }

            cell.Refresh();
          }
          break;
      }
    }

    private static void UpdateCellStyle(UltraGridCell cell)
    {
      // Only the six aspect columns get template-dependent styling, and all other cells are left
      // as they are.
      switch (cell.Column.ToString())
      {
        case "Ventilation":
          ControlsHelper.UpdateCellStyle<Ventilation, VentilationTemplate>(cell);
          break;

        case "Organisation":
          ControlsHelper.UpdateCellStyle<OrganisationData, OrganizationTemplate>(cell);
          break;

        case "RoomRequirements":
          ControlsHelper.UpdateCellStyle<RoomRequirementsData, RoomRequirementsTemplate>(cell);
          break;

        case "Architectural":
          ControlsHelper.UpdateCellStyle<ArchitecturalData, ArchitecturalTemplate>(cell);
          break;

        case "Emission":
          ControlsHelper.UpdateCellStyle<EmissionData, EmissionTemplate>(cell);
          break;

        case "EmissionDhw":
          ControlsHelper.UpdateCellStyle<EmissionDhwData, EmissionDhwTemplate>(cell);
          break;
      }
    }

    private static void UpdateCellStylesInRows(IEnumerable<UltraGridRow> gridRows)
    {
      foreach (var gridRow in gridRows)
      {
        if (gridRow.IsGroupByRow)
        {
          // The recursion reaches room rows under any depth of group-by levels.
          UpdateCellStylesInRows(gridRow.ChildBands[0].Rows);
        }
        else
        {
          foreach (var cell in gridRow.Cells)
            UpdateCellStyle(cell);
        }
      }
    }

    /// <summary>
    /// Selects grid rows for given collection of selected cells.
    /// Used to update the OC location interface on after select change
    /// in the grid.
    /// </summary>
    private static void SelectRowsForCells(IList<DomainModel.GeometryModel.Cell> selectedCells, IEnumerable<UltraGridRow> gridRows)
    {
      // Every room row ends up explicitly selected or deselected, depending on whether its cell is
      // in the list, so rows outside the geometry selection lose their selection. Rows without a
      // Room behind them are left untouched.
      foreach (var row in gridRows)
      {
        if (row.IsGroupByRow)
        {
          SelectRowsForCells(selectedCells, row.ChildBands[0].Rows);
        }
        else
        {
          var room = row.ListObject as Room;
          if (room != null)
            row.Selected = selectedCells.Contains(room.Cell);
        }
      }
    }

    #endregion

    public void SetRooms(IAssociationCollection<Room> rooms)
    {
      // The list becomes the binding source. It is also kept for the group definitions view, which
      // reads it on load, so this must be called before load for groups to see the rooms.
      this.SetSource(rooms);
      this._rooms = rooms;
    }

    protected override void Dispose(bool disposing)
    {
      // Disposing the container also disposes the components added at load and the
      // designer-created managers.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The grid and four toolbar dock areas sit in the fill panel, and
    /// geometryPanel sits in a dockable pane keyed "Geometry" at the bottom. Two toolbars hold the
    /// template-type combo, the template combo and Apply, plus Excel, auto-number and auto-name.
    /// Each tool key appears once on a toolbar and once in the manager's Tools collection, and
    /// handlers look tools up there by key. The dock manager saves its layout under a settings key
    /// and reloads it here before EndInit.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gardavik.NuoGui.Views.GuiComponents.RoomListView.RoomListUserControl));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Modify");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("ChangeSelection");
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbTemplateType");
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbSetSelectionTemplate");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnApplySelectionTemplate");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Export");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExcel");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoNumber");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoName");
      Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("ChangeSelection");
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbTemplateType");
      Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
      Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cmbSetSelectionTemplate");
      Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnApplySelectionTemplate");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExcel");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoNumber");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoName");
      Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("b1ffa7c3-056e-40c0-a17c-d52dbf85eb1c"));
      Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c39e8115-faa5-42bc-9b24-19b9c17b11b9"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b1ffa7c3-056e-40c0-a17c-d52dbf85eb1c"), -1);
      this.geometryPanel = new System.Windows.Forms.Panel();
      this.ViewComponentBase_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
      this.grdRooms = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this._ViewComponentBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
      this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ViewComponentBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._ViewComponentBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.contextMenuStripExport = new System.Windows.Forms.ContextMenuStrip(this.components);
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
      this.ViewComponentBase_Fill_Panel.ClientArea.SuspendLayout();
      this.ViewComponentBase_Fill_Panel.SuspendLayout();
      this.ultraPanel.ClientArea.SuspendLayout();
      this.ultraPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdRooms)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
      this.windowDockingArea1.SuspendLayout();
      this.dockableWindow1.SuspendLayout();
      this.SuspendLayout();
      // 
      // geometryPanel
      // 
      resources.ApplyResources(this.errorProvider, "errorProvider");
      resources.ApplyResources(this.geometryPanel, "geometryPanel");
      this.errorProvider.SetError(this.geometryPanel, resources.GetString("geometryPanel.Error"));
      this.helpProvider1.SetHelpKeyword(this.geometryPanel, resources.GetString("geometryPanel.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.geometryPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("geometryPanel.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.geometryPanel, resources.GetString("geometryPanel.HelpString"));
      this.errorProvider.SetIconAlignment(this.geometryPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("geometryPanel.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.geometryPanel, ((int)(resources.GetObject("geometryPanel.IconPadding"))));
      this.geometryPanel.Name = "geometryPanel";
      this.helpProvider1.SetShowHelp(this.geometryPanel, ((bool)(resources.GetObject("geometryPanel.ShowHelp"))));
      // 
      // ViewComponentBase_Fill_Panel
      // 
      resources.ApplyResources(this.ViewComponentBase_Fill_Panel, "ViewComponentBase_Fill_Panel");
      // 
      // ViewComponentBase_Fill_Panel.ClientArea
      // 
      resources.ApplyResources(this.ViewComponentBase_Fill_Panel.ClientArea, "ViewComponentBase_Fill_Panel.ClientArea");
      this.ViewComponentBase_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel);
      this.errorProvider.SetError(this.ViewComponentBase_Fill_Panel.ClientArea, resources.GetString("ViewComponentBase_Fill_Panel.ClientArea.Error"));
      this.helpProvider1.SetHelpKeyword(this.ViewComponentBase_Fill_Panel.ClientArea, resources.GetString("ViewComponentBase_Fill_Panel.ClientArea.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ViewComponentBase_Fill_Panel.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.ViewComponentBase_Fill_Panel.ClientArea, resources.GetString("ViewComponentBase_Fill_Panel.ClientArea.HelpString"));
      this.errorProvider.SetIconAlignment(this.ViewComponentBase_Fill_Panel.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ViewComponentBase_Fill_Panel.ClientArea, ((int)(resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.IconPadding"))));
      this.helpProvider1.SetShowHelp(this.ViewComponentBase_Fill_Panel.ClientArea, ((bool)(resources.GetObject("ViewComponentBase_Fill_Panel.ClientArea.ShowHelp"))));
      this.ViewComponentBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.errorProvider.SetError(this.ViewComponentBase_Fill_Panel, resources.GetString("ViewComponentBase_Fill_Panel.Error"));
      this.helpProvider1.SetHelpKeyword(this.ViewComponentBase_Fill_Panel, resources.GetString("ViewComponentBase_Fill_Panel.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ViewComponentBase_Fill_Panel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ViewComponentBase_Fill_Panel.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.ViewComponentBase_Fill_Panel, resources.GetString("ViewComponentBase_Fill_Panel.HelpString"));
      this.errorProvider.SetIconAlignment(this.ViewComponentBase_Fill_Panel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ViewComponentBase_Fill_Panel.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ViewComponentBase_Fill_Panel, ((int)(resources.GetObject("ViewComponentBase_Fill_Panel.IconPadding"))));
      this.ViewComponentBase_Fill_Panel.Name = "ViewComponentBase_Fill_Panel";
      this.helpProvider1.SetShowHelp(this.ViewComponentBase_Fill_Panel, ((bool)(resources.GetObject("ViewComponentBase_Fill_Panel.ShowHelp"))));
      // 
      // ultraPanel
      // 
      resources.ApplyResources(this.ultraPanel, "ultraPanel");
      // 
      // ultraPanel.ClientArea
      // 
      resources.ApplyResources(this.ultraPanel.ClientArea, "ultraPanel.ClientArea");
      this.ultraPanel.ClientArea.Controls.Add(this.grdRooms);
      this.ultraPanel.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Top);
      this.ultraPanel.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Bottom);
      this.ultraPanel.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Left);
      this.ultraPanel.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Right);
      this.errorProvider.SetError(this.ultraPanel.ClientArea, resources.GetString("ultraPanel.ClientArea.Error"));
      this.helpProvider1.SetHelpKeyword(this.ultraPanel.ClientArea, resources.GetString("ultraPanel.ClientArea.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ultraPanel.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel.ClientArea.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.ultraPanel.ClientArea, resources.GetString("ultraPanel.ClientArea.HelpString"));
      this.errorProvider.SetIconAlignment(this.ultraPanel.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel.ClientArea.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraPanel.ClientArea, ((int)(resources.GetObject("ultraPanel.ClientArea.IconPadding"))));
      this.helpProvider1.SetShowHelp(this.ultraPanel.ClientArea, ((bool)(resources.GetObject("ultraPanel.ClientArea.ShowHelp"))));
      this.errorProvider.SetError(this.ultraPanel, resources.GetString("ultraPanel.Error"));
      this.helpProvider1.SetHelpKeyword(this.ultraPanel, resources.GetString("ultraPanel.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ultraPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.ultraPanel, resources.GetString("ultraPanel.HelpString"));
      this.errorProvider.SetIconAlignment(this.ultraPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.ultraPanel, ((int)(resources.GetObject("ultraPanel.IconPadding"))));
      this.ultraPanel.Name = "ultraPanel";
      this.helpProvider1.SetShowHelp(this.ultraPanel, ((bool)(resources.GetObject("ultraPanel.ShowHelp"))));
      // 
      // grdRooms
      // 
      resources.ApplyResources(this.grdRooms, "grdRooms");
      this.grdRooms.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.grdRooms.DisplayLayout.GroupByBox.Prompt = resources.GetString("grdRooms.DisplayLayout.GroupByBox.Prompt");
      appearance1.BackColor = System.Drawing.Color.White;
      appearance1.ForeColor = System.Drawing.Color.Blue;
      resources.ApplyResources(appearance1, "appearance1");
      this.grdRooms.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
      this.grdRooms.DisplayLayout.MaxColScrollRegions = 1;
      this.grdRooms.DisplayLayout.MaxRowScrollRegions = 1;
      this.grdRooms.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.grdRooms.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.grdRooms.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnDisplay;
      this.grdRooms.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.grdRooms.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.grdRooms.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.grdRooms.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.errorProvider.SetError(this.grdRooms, resources.GetString("grdRooms.Error"));
      this.helpProvider1.SetHelpKeyword(this.grdRooms, resources.GetString("grdRooms.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.grdRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdRooms.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.grdRooms, resources.GetString("grdRooms.HelpString"));
      this.errorProvider.SetIconAlignment(this.grdRooms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grdRooms.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.grdRooms, ((int)(resources.GetObject("grdRooms.IconPadding"))));
      this.grdRooms.Name = "grdRooms";
      this.helpProvider1.SetShowHelp(this.grdRooms, ((bool)(resources.GetObject("grdRooms.ShowHelp"))));
      this.grdRooms.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdRoomsInitializeLayout);
      this.grdRooms.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdRoomsInitializeRow);
      this.grdRooms.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GrdRoomsAfterRowCollapsed);
      this.grdRooms.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdRoomsCellChange);
      this.grdRooms.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdRoomsClickCellButton);
      this.grdRooms.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdRoomsAfterCellListCloseUp);
      this.grdRooms.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdRoomsAfterSelectChange);
      this.grdRooms.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.GrdRoomsBeforeExitEditMode);
      this.grdRooms.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GrdRoomsBeforeCellUpdate);
      this.grdRooms.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GrdRoomsDoubleClickCell);
      this.grdRooms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdRoomsKeyDown);
      // 
      // _ViewComponentBase_Toolbars_Dock_Area_Top
      // 
      resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Top, "_ViewComponentBase_Toolbars_Dock_Area_Top");
      this._ViewComponentBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ViewComponentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._ViewComponentBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this.errorProvider.SetError(this._ViewComponentBase_Toolbars_Dock_Area_Top, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Top.Error"));
      this._ViewComponentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBase_Toolbars_Dock_Area_Top, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Top.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBase_Toolbars_Dock_Area_Top, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Top.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((int)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.IconPadding"))));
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
      resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
      labelTool2.InstanceProps.Width = 127;
      comboBoxTool3.InstanceProps.Width = 300;
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            comboBoxTool2,
            comboBoxTool3,
            buttonTool1});
      ultraToolbar2.DockedColumn = 1;
      ultraToolbar2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      ultraToolbar2.DockedRow = 0;
      resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
      ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4});
      this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
      resources.ApplyResources(labelTool1.SharedPropsInternal, "labelTool2.SharedPropsInternal");
      labelTool1.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(comboBoxTool1.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
      comboBoxTool1.SharedPropsInternal.Width = 180;
      valueList1.MaxDropDownItems = 20;
      comboBoxTool1.ValueList = valueList1;
      resources.ApplyResources(comboBoxTool1, "comboBoxTool2");
      comboBoxTool1.ForceApplyResources = "SharedPropsInternal|";
      resources.ApplyResources(comboBoxTool4.SharedPropsInternal, "comboBoxTool4.SharedPropsInternal");
      comboBoxTool4.SharedPropsInternal.Width = 300;
      valueList2.MaxDropDownItems = 20;
      comboBoxTool4.ValueList = valueList2;
      resources.ApplyResources(comboBoxTool4, "comboBoxTool4");
      comboBoxTool4.ForceApplyResources = "|SharedPropsInternal";
      resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
      buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      buttonTool5.ForceApplyResources = "SharedPropsInternal";
      appearance2.Image = "table.ico";
      resources.ApplyResources(appearance2, "appearance2");
      buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
      appearance3.Image = "table.ico";
      resources.ApplyResources(appearance3, "appearance3");
      buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
      resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
      buttonTool6.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
      buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      buttonTool7.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
      buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      buttonTool8.ForceApplyResources = "SharedPropsInternal";
      this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            comboBoxTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
      this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
      this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.UltraToolbarsManagerToolValueChanged);
      // 
      // imageListLarge
      // 
      this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
      this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListLarge.Images.SetKeyName(0, "table.ico");
      this.imageListLarge.Images.SetKeyName(1, "Edit.ico");
      // 
      // imageListSmall
      // 
      this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
      this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListSmall.Images.SetKeyName(0, "table.ico");
      this.imageListSmall.Images.SetKeyName(1, "Edit.ico");
      // 
      // _ViewComponentBase_Toolbars_Dock_Area_Bottom
      // 
      resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, "_ViewComponentBase_Toolbars_Dock_Area_Bottom");
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this.errorProvider.SetError(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Bottom.Error"));
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Bottom.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Bottom.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((int)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.IconPadding"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.Name = "_ViewComponentBase_Toolbars_Dock_Area_Bottom";
      this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.ShowHelp"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // _ViewComponentBase_Toolbars_Dock_Area_Left
      // 
      resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Left, "_ViewComponentBase_Toolbars_Dock_Area_Left");
      this._ViewComponentBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ViewComponentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._ViewComponentBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this.errorProvider.SetError(this._ViewComponentBase_Toolbars_Dock_Area_Left, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Left.Error"));
      this._ViewComponentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBase_Toolbars_Dock_Area_Left, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Left.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBase_Toolbars_Dock_Area_Left, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Left.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((int)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.IconPadding"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Left.Name = "_ViewComponentBase_Toolbars_Dock_Area_Left";
      this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.ShowHelp"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // _ViewComponentBase_Toolbars_Dock_Area_Right
      // 
      resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Right, "_ViewComponentBase_Toolbars_Dock_Area_Right");
      this._ViewComponentBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._ViewComponentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._ViewComponentBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this.errorProvider.SetError(this._ViewComponentBase_Toolbars_Dock_Area_Right, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Right.Error"));
      this._ViewComponentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBase_Toolbars_Dock_Area_Right, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Right.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBase_Toolbars_Dock_Area_Right, resources.GetString("_ViewComponentBase_Toolbars_Dock_Area_Right.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((int)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.IconPadding"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Right.Name = "_ViewComponentBase_Toolbars_Dock_Area_Right";
      this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.ShowHelp"))));
      this._ViewComponentBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
      // 
      // contextMenuStripExport
      // 
      resources.ApplyResources(this.contextMenuStripExport, "contextMenuStripExport");
      this.errorProvider.SetError(this.contextMenuStripExport, resources.GetString("contextMenuStripExport.Error"));
      this.helpProvider1.SetHelpKeyword(this.contextMenuStripExport, resources.GetString("contextMenuStripExport.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.contextMenuStripExport, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStripExport.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.contextMenuStripExport, resources.GetString("contextMenuStripExport.HelpString"));
      this.errorProvider.SetIconAlignment(this.contextMenuStripExport, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripExport.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.contextMenuStripExport, ((int)(resources.GetObject("contextMenuStripExport.IconPadding"))));
      this.contextMenuStripExport.Name = "contextMenuStripExport";
      this.helpProvider1.SetShowHelp(this.contextMenuStripExport, ((bool)(resources.GetObject("contextMenuStripExport.ShowHelp"))));
      // 
      // ultraDockManager1
      // 
      this.ultraDockManager1.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.Raised;
      this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Large;
      this.ultraDockManager1.CompressUnpinnedTabs = false;
      dockableControlPane1.Control = this.geometryPanel;
      dockableControlPane1.Key = "Geometry";
      dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(237, 380, 200, 100);
      dockableControlPane1.Size = new System.Drawing.Size(100, 100);
      resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
      dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
      dockAreaPane1.Size = new System.Drawing.Size(1126, 322);
      resources.ApplyResources(dockAreaPane1, "dockAreaPane1");
      this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
      this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindow;
      this.ultraDockManager1.HostControl = this;
      this.ultraDockManager1.SaveSettings = true;
      this.ultraDockManager1.SettingsKey = "RoomListUserControl.ultraDockManager1";
      this.ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
      this.ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.SolidWithFlatEdge;
      // 
      // _ViewComponentBaseUnpinnedTabAreaLeft
      // 
      resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaLeft, "_ViewComponentBaseUnpinnedTabAreaLeft");
      this.errorProvider.SetError(this._ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.Error"));
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBaseUnpinnedTabAreaLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBaseUnpinnedTabAreaLeft, ((int)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.IconPadding"))));
      this._ViewComponentBaseUnpinnedTabAreaLeft.Name = "_ViewComponentBaseUnpinnedTabAreaLeft";
      this._ViewComponentBaseUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaLeft, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.ShowHelp"))));
      // 
      // _ViewComponentBaseUnpinnedTabAreaRight
      // 
      resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaRight, "_ViewComponentBaseUnpinnedTabAreaRight");
      this.errorProvider.SetError(this._ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.Error"));
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBaseUnpinnedTabAreaRight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBaseUnpinnedTabAreaRight, ((int)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.IconPadding"))));
      this._ViewComponentBaseUnpinnedTabAreaRight.Name = "_ViewComponentBaseUnpinnedTabAreaRight";
      this._ViewComponentBaseUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaRight, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.ShowHelp"))));
      // 
      // _ViewComponentBaseUnpinnedTabAreaTop
      // 
      resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaTop, "_ViewComponentBaseUnpinnedTabAreaTop");
      this.errorProvider.SetError(this._ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.Error"));
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaTop, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBaseUnpinnedTabAreaTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBaseUnpinnedTabAreaTop, ((int)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.IconPadding"))));
      this._ViewComponentBaseUnpinnedTabAreaTop.Name = "_ViewComponentBaseUnpinnedTabAreaTop";
      this._ViewComponentBaseUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaTop, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.ShowHelp"))));
      // 
      // _ViewComponentBaseUnpinnedTabAreaBottom
      // 
      resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaBottom, "_ViewComponentBaseUnpinnedTabAreaBottom");
      this.errorProvider.SetError(this._ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.Error"));
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaBottom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBaseUnpinnedTabAreaBottom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBaseUnpinnedTabAreaBottom, ((int)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.IconPadding"))));
      this._ViewComponentBaseUnpinnedTabAreaBottom.Name = "_ViewComponentBaseUnpinnedTabAreaBottom";
      this._ViewComponentBaseUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaBottom, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.ShowHelp"))));
      // 
      // _ViewComponentBaseAutoHideControl
      // 
      resources.ApplyResources(this._ViewComponentBaseAutoHideControl, "_ViewComponentBaseAutoHideControl");
      this.errorProvider.SetError(this._ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.Error"));
      this.helpProvider1.SetHelpKeyword(this._ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this._ViewComponentBaseAutoHideControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_ViewComponentBaseAutoHideControl.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this._ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpString"));
      this.errorProvider.SetIconAlignment(this._ViewComponentBaseAutoHideControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ViewComponentBaseAutoHideControl.IconAlignment"))));
      this.errorProvider.SetIconPadding(this._ViewComponentBaseAutoHideControl, ((int)(resources.GetObject("_ViewComponentBaseAutoHideControl.IconPadding"))));
      this._ViewComponentBaseAutoHideControl.Name = "_ViewComponentBaseAutoHideControl";
      this._ViewComponentBaseAutoHideControl.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this._ViewComponentBaseAutoHideControl, ((bool)(resources.GetObject("_ViewComponentBaseAutoHideControl.ShowHelp"))));
      // 
      // windowDockingArea1
      // 
      resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
      this.windowDockingArea1.Controls.Add(this.dockableWindow1);
      this.errorProvider.SetError(this.windowDockingArea1, resources.GetString("windowDockingArea1.Error"));
      this.helpProvider1.SetHelpKeyword(this.windowDockingArea1, resources.GetString("windowDockingArea1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.windowDockingArea1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("windowDockingArea1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.windowDockingArea1, resources.GetString("windowDockingArea1.HelpString"));
      this.errorProvider.SetIconAlignment(this.windowDockingArea1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("windowDockingArea1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.windowDockingArea1, ((int)(resources.GetObject("windowDockingArea1.IconPadding"))));
      this.windowDockingArea1.Name = "windowDockingArea1";
      this.windowDockingArea1.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this.windowDockingArea1, ((bool)(resources.GetObject("windowDockingArea1.ShowHelp"))));
      // 
      // dockableWindow1
      // 
      resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
      this.dockableWindow1.Controls.Add(this.geometryPanel);
      this.errorProvider.SetError(this.dockableWindow1, resources.GetString("dockableWindow1.Error"));
      this.helpProvider1.SetHelpKeyword(this.dockableWindow1, resources.GetString("dockableWindow1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.dockableWindow1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dockableWindow1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.dockableWindow1, resources.GetString("dockableWindow1.HelpString"));
      this.errorProvider.SetIconAlignment(this.dockableWindow1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dockableWindow1.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.dockableWindow1, ((int)(resources.GetObject("dockableWindow1.IconPadding"))));
      this.dockableWindow1.Name = "dockableWindow1";
      this.dockableWindow1.Owner = this.ultraDockManager1;
      this.helpProvider1.SetShowHelp(this.dockableWindow1, ((bool)(resources.GetObject("dockableWindow1.ShowHelp"))));
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // RoomListUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._ViewComponentBaseAutoHideControl);
      this.Controls.Add(this.ViewComponentBase_Fill_Panel);
      this.Controls.Add(this.windowDockingArea1);
      this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaTop);
      this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaBottom);
      this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaLeft);
      this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaRight);
      this.errorProvider.SetError(this, resources.GetString("$this.Error"));
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
      this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
      this.Name = "RoomListUserControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Title = RoomlistUserControlResources.RoomListUserControl_Rooms;
      this.Load += new System.EventHandler(this.RoomListUserControlOnLoad);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ViewComponentBase_Fill_Panel.ClientArea.ResumeLayout(false);
      this.ViewComponentBase_Fill_Panel.ResumeLayout(false);
      this.ultraPanel.ClientArea.ResumeLayout(false);
      this.ultraPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdRooms)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
      this.ultraDockManager1.LoadComponentSettings();
      ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
      this.windowDockingArea1.ResumeLayout(false);
      this.dockableWindow1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
