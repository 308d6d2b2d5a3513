using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using OgreCAD;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ZoneView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.Views.Library.List;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
	/// <summary>
	/// The view component that displays a list of zones.
	/// </summary>
	public partial class ZoneListUserControl : ViewComponentBase, IZoneListView
	{
		#region Private fields

		private OgreCadPanel _ocPanel;

		private bool _groupByRowIsCollapsing;
		private List<EpgSpace> _selectedZones;
		private int _numUnprocessedChildRows;

		private bool _suppressGridRowSelectedHandling;
		private List<UltraGridRow> _selectedRows;

		#endregion Private fields

		#region Properties

		/// <summary>
		/// The presenter for the case where you have to choose between an existing zone
		/// and a new room to create a zone for.
		/// </summary>
		public IChooseAlternative<EpgSpace, Room> ChooseAlternative { get; } =
			new ChooseAlternative<EpgSpace, Room>();

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Creates a new ZoneListUserControl.
		/// It is recommended that user controls are set in a state which allows for visual design using the
		/// Visual Studio designer.
		/// </summary>
		public ZoneListUserControl(ComponentInputModeType inputMode)
			: base(inputMode, null)
		{
			InitializeComponent();

			// The base class sets these properties to false, in which case the various controls will not be properly terminated.
			// Since we do not want the control protected (produces the lock icon) it is fine to set these here.
			PreventHideAll = true;
			ShowLabelOnEmpty = false;

			if (!OperationInfoBase.IsInDesignMode)
			{
				var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
				var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
				var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<Gardavik.Elements.PluginHost.PluginModuleInfoContainer>();
				var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
				var undoRedoArea = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea>();
				ViewPresenter = new ZoneListViewPresenter(this, projectManager, eventAggregator,
					pluginModuleInfoContainer, licenseProvider, undoRedoArea);
			}

			grdZones.MouseWheel += GridOnMouseWheel;
		}

		/// <summary>
		/// Since the default grid behavior is to scroll with the mouse wheel, we will suppress this behavior as it is disabled for the
		/// ultra grid editors in the columns. Make sure the behavior is the same for all columns, no matter what editor control it uses.
		/// Therefore, this handler allows for editing of the active cell and you can scroll with the keyboard, like the other editors.
		/// The assumption is that the behavior in NuoCAD is that if you want to scroll, you deselect the active cell first; you can
		/// always get back into edit mode later.
		/// </summary>
		private static void GridOnMouseWheel(object sender, MouseEventArgs e)
		{
			var grid = (UltraGrid) sender;
			var cell = grid.ActiveCell;
			// Only an active drop-down-list cell whose list is closed is affected. The wheel event
			// is marked handled and the cell is deactivated, so the wheel cannot change the cell's
			// value.
			if (cell != null && cell.StyleResolved == ColumnStyle.DropDownList && !cell.DroppedDown)
			{
				((HandledMouseEventArgs) e).Handled = true;
				grid.ActiveCell = null;
			}
		}

		#endregion Constructors

		#region Public and overriden methods

		/// <summary>
		/// Standard initialisation.
		/// Called just after the presenter is attached (See IView members).
		/// </summary>
		public override void Init()
		{
			base.Init();

			// The panel must exist before AddListeners, which subscribes to its presenter's
			// selection event.
			AddOgreCadPanel();
			SetBindings();
			AddListeners();
		}

		/// <summary>
		/// Standard de-initialisation.
		/// Called just before the presenter is detached (See IView members).
		/// </summary>
		public override void DeInit()
		{
			// Listeners are removed before the panel is de-initialised, so no selection event
			// reaches a panel that is being torn down.
			RemoveListeners();
			_ocPanel.DeInit();
			base.DeInit();
		}


		private void AddListeners()
		{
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

		#region Update methods

		/// <summary>
		/// Binds the controls to the active item in the bindingsource.
		/// </summary>
		private void SetBindings()
		{
			ViewControlContainer.Set = new ControlSet {new ControlInfo(grdZones, "")};
		}

		/// <summary>
		/// Update the readonly status of the controls.
		/// </summary>
		protected override void UpdateControls()
		{
			base.UpdateControls();

			SuspendLayout();
			ControlsHelper.SuspendLayoutChildren(Controls);

			UpdateButtons();

			ControlsHelper.ResumeLayoutChildren(Controls);
			ResumeLayout(true);
		}

		#endregion Update methods

		#endregion Public and overriden methods


		#region Eventhandlers

		#region CellSelectionEventHandler

		private void CellSelectionChanged(CellSelectionEventArgs e)
		{
			// Stays true until PerformRowSelection runs on a later message, so the grid's
			// select-change events raised while rows are re-selected do not push the selection
			// back to the 3D view.
			_suppressGridRowSelectedHandling = true;
			grdZones.Selected.Rows.Clear();

			_selectedRows = new List<UltraGridRow>();
			FindRowsForCells(e.Cells.ToList(), grdZones.Rows, _selectedRows);

			// We have to do the row selection with a delegate as just setting the collection with selected rows will not work
			BeginInvoke((MethodInvoker) PerformRowSelection);
		}

		/// <summary>
		/// Walks group-by rows recursively, so zones nested under any grouping level are still
		/// found. A row is matched when any selected cell's room belongs to that row's zone.
		/// </summary>
		private static void FindRowsForCells(IList<Cell> selectedCells, IEnumerable<UltraGridRow> gridRows, ICollection<UltraGridRow> selectedRows)
		{
			foreach (var row in gridRows)
			{
				if (row.IsGroupByRow)
				{
					FindRowsForCells(selectedCells, row.ChildBands[0].Rows, selectedRows);
				}
				else
				{
					var zone = row.ListObject as EpgSpace;
					if (zone != null && selectedCells.Any(cell => cell.Room.GetEpgSpace() == zone))
					{
						selectedRows.Add(row);
					}
				}
			}
		}

		/// <summary>
		/// Always clears the suppression flag, even when no rows were collected, so grid selection
		/// handling starts working again.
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

		#endregion CellSelectionEventHandler


		#region ToolbarsManager event handlers

		private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "btnNew":
					NewZone();
					break;
				case "btnCopy":
					CopyZone();
					break;
				case "btnDelete":
					DeleteZones();
					break;
				case "btnAutoNumber":
					AutoNumberZone();
					break;
				case "btnAutoName":
					AutoNameZone();
					break;
			}
		}

		#endregion

		#region Grid event handlers

		private void GrdZonesAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			if (_suppressGridRowSelectedHandling)
				return;

			// Selecting a group-by row selects its children, which fires this handler again once
			// per child; the counter carries over those re-entries, so the zone list is only reset
			// when no child rows are still pending.
			if (_numUnprocessedChildRows == 0)
				_selectedZones = new List<EpgSpace>();

			foreach (var row in grdZones.Selected.Rows)
			{
				if (row.IsGroupByRow)
				{
					if (!_groupByRowIsCollapsing)
					{
						// Each child of an expanded group-by row is counted here and counted down
						// below when it arrives as a selected data row; the 3D view is only
						// updated once the count is back to zero.
						_numUnprocessedChildRows += row.ChildBands[0].Rows.Count;
						foreach (var childRow in row.ChildBands[0].Rows)
						{
							childRow.Selected = true;
						}
						row.Expanded = true;
					}
				}
				else
				{
					if (row.ListObject != null)
					{
						_selectedZones.Add((EpgSpace) row.ListObject);

						// Guarded so that data rows selected directly, with no group-by row
						// pending, never drive the counter below zero.
						if (_numUnprocessedChildRows > 0)
							_numUnprocessedChildRows--;
					}
				}
			}

			// Runs only once all pending child rows have been processed. A zone with several
			// rooms, or rooms shared by zones, gives each room's cell only once because of
			// Distinct.
			if (_numUnprocessedChildRows == 0)
			{
				var selectedCells = _selectedZones.SelectMany(zone => zone.GetRooms()).Distinct().Select(room => room.Cell)
					.ToList();
				if (_ocPanel.Presenter != null)
				{
					_ocPanel.Presenter.SelectedCells = selectedCells;
				}
				UpdateButtons();
				// The collapse flag set in GrdZonesAfterRowCollapsed is cleared only here, so it
				// covers every select-change event raised until the selection settles.
				_groupByRowIsCollapsing = false;
			}
		}

		private void GrdZonesAfterRowCollapsed(object sender, RowEventArgs e)
		{
			var row = e.Row;
			if (row.IsGroupByRow)
			{
				//collapsing a group by row causes an after select change event potentially causing more rows to be selected than required
				_groupByRowIsCollapsing = true;
			}
		}

		private void GrdZonesInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			var band = e.Layout.Bands[0];
			var columns = band.Columns;
			grdZones.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;

			grdZones.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

			ControlsHelper.ResetColumnSettings();

			// This unbound button column opens the zone's details. It is given an empty default
			// value so the button shows on every row.
			var column = ControlsHelper.AddUnboundColumn(band, "EditZone", "", 20);
			column.Style = ColumnStyle.Button;
			column.ButtonDisplayStyle = ButtonDisplayStyle.Always;
			column.CellButtonAppearance.Image = imageListSmall.Images["Edit.ico"];
			column.DefaultCellValue = "";
			column.AllowGroupBy = DefaultableBoolean.False;

			column = ControlsHelper.SetColumn(columns["SpaceNumber"], ZoneListUserControlResources.Number, 40);
			column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			column.AllowGroupBy = DefaultableBoolean.False;
			// Number, then name, then description form a multi-column ascending sort. All three
			// share one alphanumeric comparer, so, for example, "2" sorts before "10".
			band.SortedColumns.Add(column, false);
			var comparer = new AlphaNumericStringGridCellComparer();
			column.SortComparer = comparer;

			column = ControlsHelper.SetColumn(columns["Name"], ZoneListUserControlResources.Name, 150);
			column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			column.AllowGroupBy = DefaultableBoolean.False;
			band.SortedColumns.Add(column, false);
			column.SortComparer = comparer;

			column = ControlsHelper.SetColumn(columns["Description"], ZoneListUserControlResources.Description, 200);
			column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			column.AllowGroupBy = DefaultableBoolean.False;
			band.SortedColumns.Add(column, false);
			column.SortComparer = comparer;

			ControlsHelper.HideColumns(band);
		}

		private void GrdZonesClickCellButton(object sender, CellEventArgs e)
		{
			ShowAreaCorrectionForm((EpgSpace) e.Cell.Row.ListObject);
		}

		/// <summary>
		/// Handle keyboard shortcuts:
		/// - CTRL+A: Select all
		/// </summary>
		private void GrdZonesKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.A:
						e.Handled = true;
						// Adds every row, group-by rows included, so the select-change handler
						// expands those groups and selects their children.
						grdZones.Selected.Rows.AddRange((UltraGridRow[]) grdZones.Rows.All);
						break;
				}
			}
		}

		#endregion Grid event handlers

		#endregion Eventhandlers


		#region Private methods

		/// <summary>
		/// Create an instance of the ogre viewer and add the viewer to the form.
		/// </summary>
		private void AddOgreCadPanel()
		{
			_ocPanel = new OgreCadPanel();
			_ocPanel.Init();
			_ocPanel.SetViewOnlyToolbars();
			_ocPanel.ShowSaveImpressionButton = true;
			_ocPanel.ShowSaveFloorPlansButton = true;
			_ocPanel.AllowShortcutKeys = false;

			if (_ocPanel.Presenter != null)
			{
				// Select-object mode is needed for the 3D view to raise CellSelectionChanged,
				// which AddListeners subscribes to.
				_ocPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.SelectObject; // Make OCControl able to send CellSelectionChanged
				_ocPanel.Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.BlinkObject |
												OgreCADPresenter.SelectModeFlags.CameraUnlocked; // Make blink selected surface, but cancel clicking functionality
				_ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, null,
					OgreCADPresenter.ResultType.BasicColors); // Color the results, but do not show a legend
				_ocPanel.Presenter.SetViewDetail(_ocPanel.OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.FloorPlans);
			}

			//GeometrySupportBox is now a Panel, to substitute the GeometrySupportBox have been ported to this control.
			this.geometryPanel.Controls.Add(_ocPanel);
		}

		private void ShowAreaCorrectionForm(EpgSpace activeZone)
		{
			grdZones.Rows.Refresh(RefreshRow.FireInitializeRow);

			// Walks up to the hosting Form. The zone tab is shown only when that form has an MDI
			// parent implementing IMdiParentView; otherwise nothing happens.
			Control controlEnumerator = Parent;
			while (controlEnumerator != null && !(controlEnumerator is Form))
			{
				controlEnumerator = controlEnumerator.Parent;
			}

			Form topLevelForm = controlEnumerator as Form;
			((IMdiParentView) topLevelForm?.MdiParent)?.ShowZoneTab(activeZone);
		}

		/// <summary>
		/// Determine the status of the main buttons.
		/// </summary>
		private void UpdateButtons()
		{
			var hasZones = ((ZoneListViewPresenter) ViewPresenter).NumberOfZones() > 0;
			var hasSelectedRows = grdZones.Selected.Rows.Count > 0;

			// Copy and delete need a selection. Auto-number and auto-name only need the project to
			// contain at least one zone.
			ultraToolbarsManager.Tools["btnCopy"].SharedProps.Enabled =
				ultraToolbarsManager.Tools["btnDelete"].SharedProps.Enabled = hasSelectedRows;
			ultraToolbarsManager.Tools["btnAutoNumber"].SharedProps.Enabled =
				ultraToolbarsManager.Tools["btnAutoName"].SharedProps.Enabled
				= hasZones;
		}

		#region ToolBar

		/// <summary>
		/// Add a new zone to the list.
		/// </summary>
		private void NewZone()
		{
			((ZoneListViewPresenter) ViewPresenter).NewZone();
		}

		/// <summary>
		/// Copy the selected zone.
		/// </summary>
		private void CopyZone()
		{
			//copy the selected rows ,must deal with the collection becoming invalid after the first item is added
			var selectedItems = grdZones.Selected.Rows;
			if (selectedItems.Count == 0)
				return;
			// ToList runs every copy at once, before the selection is cleared, so the
			// selected-rows collection is read in full before it can change.
			var newItems =
				selectedItems.Cast<UltraGridRow>().Select(row => ((ZoneListViewPresenter) ViewPresenter).CopyZone((EpgSpace) row.ListObject)).ToList();

			grdZones.Selected.Rows.Clear();

			// Only top-level rows are checked, so copies that end up under a group-by row are not
			// re-selected.
			foreach (var row in grdZones.Rows)
			{
				if (newItems.Contains((EpgSpace) row.ListObject))
					row.Selected = true;
			}
		}

		/// <summary>
		/// Delete all selected zones from the list.
		/// </summary>
		private void DeleteZones()
		{
			if (grdZones.Selected.Rows.Count == 0)
				return;

			var selectedItems = grdZones.Selected.Rows.Cast<UltraGridRow>().Select(row => (EpgSpace) row.ListObject).ToList();

			// Only an explicit No cancels the delete. The count and the singular or plural word
			// are put into the localized question.
			if (MessageBox.Show(
				string.Format(ZoneListUserControlResources.DeleteQuestion, selectedItems.Count,
					selectedItems.Count == 1 ? ZoneListUserControlResources.Zone : ZoneListUserControlResources.Zones), ZoneListUserControlResources.Delete,
				MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			((ZoneListViewPresenter) ViewPresenter).DeleteZones(selectedItems);
			// Refreshes the control state, including the buttons, since the selection and zone
			// count have changed.
			UpdateControls();
		}

		/// <summary>
		/// Automatically number all existing zone names without a name or number
		/// </summary>
		private void AutoNumberZone()
		{
			// First collects every space number that parses as an integer. Non-numeric numbers
			// such as "A1" are skipped, so they never block a counter value.
			var numbers = new List<int>();

			// the current numbers used
			foreach (EpgSpace item in (IEnumerable) ViewBindingSource.List)
			{
				int i;
				if (!string.IsNullOrEmpty(item.SpaceNumber) && int.TryParse(item.SpaceNumber, out i))
				{
					numbers.Add(i);
				}
			}

			//loop through the current list and add an auto name
			int count = 1;
			// Zones without a number get the lowest unused value in list order, formatted as four
			// digits. For example, with existing numbers 1 and 3 and two blank zones, the blanks
			// become "0002" and "0004". Values of 10000 and up get more digits.
			foreach (EpgSpace item in (IEnumerable) ViewBindingSource.List)
			{
				if (string.IsNullOrEmpty(item.SpaceNumber))
				{
					//stop at an available number
					while (numbers.Contains(count))
					{
						count++;
					}

					//4 character number with leading 0
					item.SpaceNumber = count.ToString("0000");
					count++;
				}
			}
		}

		private void AutoNameZone()
		{
			//in case of an empty name, generate a default name based on the entered number
			foreach (EpgSpace item in (IEnumerable) ViewBindingSource.List)
			{
				if (string.IsNullOrEmpty(item.Name))
				{
					// Zones that already have a name are never changed. An unnumbered zone is
					// named after its ID instead, so running auto-number before auto-name gives
					// number-based names.
					item.Name = string.IsNullOrEmpty(item.SpaceNumber)
						? string.Format("{0} {1}", ZoneListUserControlResources.Zone, item.ID)
						: ZoneListUserControlResources.Zone + " " + item.SpaceNumber;
				}
			}
		}

		#endregion

		#endregion Private methods

		public void ShowGeometrySupportView()
		{
			ultraDockManager1.ControlPanes["Geometry"].Show();
		}
	}
}
