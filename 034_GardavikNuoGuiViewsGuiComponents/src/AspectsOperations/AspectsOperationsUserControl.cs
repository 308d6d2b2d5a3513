/*
 * Shows a list of aspect templates of one domain data type, with an input form that edits the
 * current template. In template library edit mode it also shows a 3D cell view where aspects are
 * applied to cells. Setup takes two steps. The constructor builds the grid and
 * AspectsOperationsPresenter. EndInitView must then run to add the 3D panel, create the input
 * form, restore saved settings and hook events. ViewState switches between Apply (3D view shown)
 * and Input (form shown). 3D cell clicks and grid actions are passed on as events, and Dispose
 * saves settings and unhooks everything.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView;
using Gardavik.NuoGui.Views.GuiComponents.EmissionDhwView;
using Gardavik.NuoGui.Views.GuiComponents.EmissionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.OrganizationView;
using Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView;
using Gardavik.NuoGui.Views.GuiComponents.VentilationView;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using static OgreCAD.OgreCADPresenter;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using InteractionModeType = OgreCAD.OgreCADPresenter.InteractionModeType;
namespace Gardavik.NuoGui.Views.GuiComponents.AspectsOperations
{
	// ----------------------------------------------------------------------------------
	public sealed class AspectsOperationsUserControl : UserControlBase, IAspectsOperationsView
	{
		/// <summary>
		/// Its BindingSource is shared with the input form built in CreateUserControl, so the form
		/// edits whichever row is current. It stays null in the designer, because the constructor
		/// skips CreateAspectsGridList there.
		/// </summary>
		private AspectsGridListUserControl _grdAspects;

		/// <summary>
		/// Resolved once at construction. Its Settings are given to input forms that derive from
		/// ViewComponentBase.
		/// </summary>
		private readonly ProjectVersion _projectVersion;

		/// <summary>
		/// Start mode for the 3D view and the mode remembered across focus changes. Leave stores
		/// the live mode and sets None; Enter puts the stored mode back.
		/// </summary>
		private InteractionModeType _interactionModeType = InteractionModeType.CamZoom;

		// ----------------------------------------------------------------------------------

		private readonly UserSettings _userSettings;
		/// <summary>
		/// Created only in template library edit mode, so every use checks it or its Presenter for
		/// null.
		/// </summary>
		private OgreCadPanel _ocPanel;
		/// <summary>
		/// Input form chosen by ModelObjectType. It is either a BindingUserControl or a
		/// ViewComponentBase view, and the two kinds get different setup and refresh calls.
		/// </summary>
		private UserControl _userControl;

		private System.ComponentModel.IContainer components;
		private UltraSplitter ultraSplitter;
		private UltraPanel pnlAspectsInput;
		private TableLayoutPanelExtended tblToolList;
		private UltraButton btnApply;
		private UltraButton btnInput;
		private ImageList imageList;
		private UltraPanel pnl3DView;
		private UltraPanel pnlAspects;

		// ----------------------------------------------------------------------------------
		public AspectsOperationsUserControl(UserControlInformation userControlInformation)
		{
			// These are set before InitializeComponent and CreateAspectsGridList, because the grid
			// constructor takes ComponentInputModeType.
			ModelObjectType = userControlInformation.ModelObjectType;
			ComponentInputModeType = userControlInformation.ComponentInputModeType;

			InitializeComponent();

			// In the designer no services are resolved and no presenter exists; only the designed
			// controls are built.
			if (!OperationInfoBase.IsInDesignMode)
			{
				// The grid is created before the presenter, so AspectsGridView and
				// SelectedAspectsFromList already work when the presenter receives this view.
				CreateAspectsGridList();

				var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
				_projectVersion = projectManager.CurrentProjectVersion;
				_userSettings = ServiceLocator.Container.Resolve<UserSettings>();

				// All dependencies come from the service container. EndInitView is still needed
				// afterwards to build the 3D panel and the input form and to hook events.
				Presenter = new AspectsOperationsPresenter(this,
					projectManager, ServiceLocator.Container.Resolve<EventAggregator>(),
					ServiceLocator.Container.Resolve<NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea>());
			}

			Text = userControlInformation.Text;
		}

		// ----------------------------------------------------------------------------------
		public ComponentInputModeType ComponentInputModeType { get; }

		// implementation of IAspectsOperationsView
		public Type ModelObjectType { get; }

		// ----------------------------------------------------------------------------------
		public ReadOnlyCollection<object> SelectedAspectsFromList
		{
			// Reads and writes the grid selection directly, without the 3D colour request that
			// ClearAspectsSelection adds.
			get { return _grdAspects.GetSelectedItems(); }
			set { _grdAspects.SetSelectedItems(value); }
		}

		/// <summary>
		/// Changed only by ToggleViewState, and stored by SaveUserSettings for the next opening.
		/// </summary>
		public AspectsOperationsViewState ViewState { get; private set; }

		public IAspectsGridListView AspectsGridView => _grdAspects;
		// ----------------------------------------------------------------------------------
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Code analysis does not recognize the new ?. syntax.")]
		protected override void Dispose(bool disposing)
		{
			// Settings are saved first, while tblToolList.Width and ViewState still hold their
			// values. Listeners are removed before DeInit, because removing the 3D listener goes
			// through _ocPanel.Presenter. In the designer the constructor made no grid and
			// resolved no settings, so only the components are disposed there.
			if (disposing)
			{
				if (!OperationInfoBase.IsInDesignMode)
				{
					SaveUserSettings();
					UnsubscribeToExternalEvents();
					_ocPanel?.DeInit();
					(_userControl as ViewBase)?.DeInit();
					_grdAspects.Dispose();
				}
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Raised when 3D cell colours should be redrawn: after a non-empty grid selection change,
		/// after the selection is cleared, and when a 3D click selects no cells.
		/// </summary>
		public event EventHandler RequestProvideCellsColorIn3DView;
		// ----------------------------------------------------------------------------------
		//sets datasource on list and the view
		public void SetDataSource(object dataSource)
		{
			_grdAspects.SetDataSource(dataSource);
			// The current row is also selected, so the grid highlight matches the row the form
			// shows. With an empty source nothing is selected.
			if (_grdAspects.BindingSource.Current != null)
			{
				_grdAspects.SetSelectedItems(new ReadOnlyCollection<object>(new List<object> { _grdAspects.BindingSource.Current }));
			}
		}
		/// <summary>
		/// Carries 3D cells whose aspects should be selected in the list. It is also raised with an
		/// empty list when the 3D selection is cleared.
		/// </summary>
		public event EventHandler<CellListEventArgs> RequestSelectAspectsInList;
/// <summary>
/// Carries 3D cells to receive the single selected aspect. It is raised only when the 3D panel is
/// in apply mode.
/// </summary>
public event EventHandler<CellListEventArgs> RequestApplyAspectToCells;
		/// <summary>
		/// Colours each given cell with its aspect colour and makes those cells the 3D selection.
		/// Every key must be a Cell, or the Cast throws. Without a 3D panel nothing happens.
		/// </summary>
		public void SetRoomAspectColors(Dictionary<GeometryPart, Color> roomCellWithColor)
		{
			if(_ocPanel?.Presenter == null)
				return;
			_ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, roomCellWithColor, ResultViewType.RoomAspect);
			_ocPanel.Presenter.SelectedCells = roomCellWithColor.Keys.Cast<Cell>().ToList();
		}

		/// <summary>
		/// Order matters here. The 3D panel must exist before SubscribeToExternalEvents hooks its
		/// selection event. RestoreUserSettings runs after ActivateUserControl, so the restored
		/// view state overrides the panel visibility set there.
		/// </summary>
		public void EndInitView()
		{
			// The mode buttons are useful only with a 3D view, which exists only in template
			// library edit.
			btnApply.Visible = IsTemplateLibraryEdit;
			btnInput.Visible = IsTemplateLibraryEdit;
			AddOgreCadPanel();
			ActivateUserControl();
			RestoreUserSettings();
			SubscribeToExternalEvents();
		}
		// ----------------------------------------------------------------------------------
		private void GridListUserControlAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
		{
			// An emptied selection is not recoloured here; ClearAspectsSelection raises the
			// request itself.
			if (e.Objects.Any())
			{
				OnRequestProvideCellsColorIn3DView();
			}
		}

		private void AspectGridListUserControlDoubleClickRowRequested(object sender, DoubleClickRowEventArgs e)
		{
			// Double-clicking a row flips between apply and input.
			ToggleViewState(ViewState == AspectsOperationsViewState.Apply? AspectsOperationsViewState.Input: AspectsOperationsViewState.Apply);
			// Forms that are not binding forms are told to update their view explicitly.
			if (!(_userControl is BindingUserControl))
			{
				((ViewBindableBase)_userControl).UpdateView();
			}
		}

		/// <summary>
		/// Escape and a click in empty grid space both clear the selection and recolour the 3D
		/// view.
		/// </summary>
		private void AspectsGridListUserControlEscapeKeyClickRowRequested(object sender, EventArgs e)
		{
			ClearAspectsSelection();
		}

		private void AspectsGridListUserControlLeftMouseClickInEmptySpaceRequested(object sender, EventArgs e)
		{
			ClearAspectsSelection();
		}

		/// <summary>
		/// Reloads a binding form when a row becomes active; other form kinds are not refreshed
		/// here.
		/// </summary>
		void GrdAspectsAfterRowActivateRequested(object sender, EventArgs e)
		{
			(_userControl as BindingUserControl)?.UpdateAll();
		}

		/// <summary>
		/// Runs on every ModelChanged from the grid's data source.
		/// </summary>
		private void AspectsModelChanged(object sender, NuoGui.DomainModel.Library.ModelChange.ModelChangedEventArgs e)
		{
			// As when it opened: the input form shows while the list has a current template (outside the apply state).
			pnlAspectsInput.Visible = _userControl != null && _grdAspects.BindingSource.Current != null && ViewState != AspectsOperationsViewState.Apply;
			(_userControl as BindingUserControl)?.UpdateAll();
		}

		private void BtnToggleClick(object sender, EventArgs e)
		{
			// Both buttons share this handler. Clicking the button of the mode already active does
			// nothing.
			if ((sender == btnApply && ViewState != AspectsOperationsViewState.Apply) ||
				(sender == btnInput && ViewState != AspectsOperationsViewState.Input))
			{
				ToggleViewState(ViewState == AspectsOperationsViewState.Apply ? AspectsOperationsViewState.Input : AspectsOperationsViewState.Apply);
				// Apply mode starts with no selection, so the first 3D click picks aspects from
				// cells instead of applying one. Input mode selects the current row so the list
				// matches the form.
				if(ViewState == AspectsOperationsViewState.Apply)
				{
					ClearAspectsSelection();
				}
				else
				{
					SetGridCurrentSelected();
				}
			}
		}

		/// <summary>
		/// Example: in apply mode with one aspect selected, clicking cells raises
		/// RequestApplyAspectToCells. With none selected, it raises RequestSelectAspectsInList.
		/// With two or more selected, nothing is raised.
		/// </summary>
		private void Form3DViewCellSelectionChanged(OgreCAD.CellSelectionEventArgs e)
		{
			if (e.Cells.Any())
			{
				var aspects = _grdAspects.GetSelectedItems();
				// Outside apply mode, clicked cells only look up their aspects in the list.
				if (!_ocPanel.IsApplyModeSelected)
				{
					OnRequestSelectAspectsInList(e.Cells);
				}
				else
				{
					if (!aspects.Any())
					{
						OnRequestSelectAspectsInList(e.Cells);
					}
					else if (aspects.Count == 1)
					{
						OnRequestApplyAspectToCells(e.Cells);
					}
				}
			}
			else
			{
				// An empty 3D selection passes the empty cell list on and asks for the colours to
				// be redrawn.
				OnRequestSelectAspectsInList(e.Cells);
				OnRequestProvideCellsColorIn3DView();
			}
		}

		private void OnRequestProvideCellsColorIn3DView()
		{
			RequestProvideCellsColorIn3DView?.Invoke(this, EventArgs.Empty);
		}

		private void OnRequestSelectAspectsInList(ReadOnlyCollection<Cell> cells)
		{
			RequestSelectAspectsInList?.Invoke(this, new CellListEventArgs(cells));
		}

		private void OnRequestApplyAspectToCells(ReadOnlyCollection<Cell> cells)
		{
			RequestApplyAspectToCells?.Invoke(this, new CellListEventArgs(cells));
		}

		private void SubscribeToExternalEvents()
		{
			// Each handler here must match one removed in UnsubscribeToExternalEvents, which
			// Dispose calls.
			_grdAspects.AfterSelectChangeRequested += GridListUserControlAfterSelectChangeRequested;
			_grdAspects.DoubleClickRowRequested += AspectGridListUserControlDoubleClickRowRequested;
			_grdAspects.EscapeKeyClickRowRequested += AspectsGridListUserControlEscapeKeyClickRowRequested;
			_grdAspects.LeftMouseClickInEmptySpaceRequested += AspectsGridListUserControlLeftMouseClickInEmptySpaceRequested;
			_grdAspects.AfterRowActivateRequested += GrdAspectsAfterRowActivateRequested;
			((INotifyModelChanged)_grdAspects.BindingSource.DataSource).ModelChanged += AspectsModelChanged;
			// Skipped silently when there is no 3D presenter.
			AddGeometrySelectionChangedListeners();
		}

		private void UnsubscribeToExternalEvents()
		{
			_grdAspects.AfterSelectChangeRequested -= GridListUserControlAfterSelectChangeRequested;
			_grdAspects.DoubleClickRowRequested -= AspectGridListUserControlDoubleClickRowRequested;
			_grdAspects.EscapeKeyClickRowRequested -= AspectsGridListUserControlEscapeKeyClickRowRequested;
			_grdAspects.LeftMouseClickInEmptySpaceRequested -= AspectsGridListUserControlLeftMouseClickInEmptySpaceRequested;
			_grdAspects.AfterRowActivateRequested -= GrdAspectsAfterRowActivateRequested;
			((INotifyModelChanged)_grdAspects.BindingSource.DataSource).ModelChanged -= AspectsModelChanged;
			RemoveGeometrySelectionChangedListeners();
		}
		// -----------------------------------------------------------------------------
		private void CreateAspectsGridList()
		{
			// Fills pnlAspects, which sits in the tool list column below btnInput (row 0) and
			// btnApply (row 1).
			_grdAspects = new AspectsGridListUserControl(ComponentInputModeType);
			pnlAspects.ClientArea.Controls.Add(_grdAspects);
			_grdAspects.Dock = DockStyle.Fill;
		}

		private void AddGeometrySelectionChangedListeners()
		{
			if(_ocPanel?.Presenter == null)
				return;
			_ocPanel.Presenter.CellSelectionChanged += Form3DViewCellSelectionChanged;
		}

		private void RemoveGeometrySelectionChangedListeners()
		{
			if(_ocPanel?.Presenter == null)
				return;
			_ocPanel.Presenter.CellSelectionChanged -= Form3DViewCellSelectionChanged;
		}

		private void ActivateUserControl()
		{
			// Any previous form is detached, de-initialised and disposed before the new one is
			// built.
			if (_userControl != null)
			{
				pnlAspectsInput.ClientArea.Controls.Remove(_userControl);
				(_userControl as ViewBase)?.DeInit();
				_userControl.Dispose();
			}

			_userControl = CreateUserControl(ModelObjectType);
			if(_userControl != null)
			{
				_userControl.Dock = DockStyle.Fill;
				// Binding forms need no further setup. Other forms are cast to ViewComponentBase,
				// initialised before being added, then given the project settings. The cast throws
				// for any other control type.
				if (_userControl is BindingUserControl)
				{
					pnlAspectsInput.ClientArea.Controls.Add(_userControl);
				}
				else
				{
					((ViewComponentBase)_userControl).Init();
					pnlAspectsInput.ClientArea.Controls.Add(_userControl);
					((ViewComponentBase)_userControl).SetProjectSettings(_projectVersion.Settings);
				}
			}
			// With an empty list there is no current template, so the input panel stays hidden.
			pnlAspectsInput.Visible = _userControl != null && _grdAspects.BindingSource.Current != null;
		}

		/// <summary>
		/// Maps the domain data type to its input form, each bound to the grid's BindingSource. The
		/// organisation and ventilation forms also receive the input mode.
		/// </summary>
		private UserControl CreateUserControl(Type domainModelObjectType)
		{
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsData))
			{
				return new RoomRequirementsUserControl(_grdAspects.BindingSource);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.OrganisationModel.OrganisationData))
			{
				return new OrganizationUserControl(_grdAspects.BindingSource, ComponentInputModeType);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalData))
			{
				return new ArchitecturalUserControl(_grdAspects.BindingSource);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.VentilationModel.VentilationData))
			{
				return new VentilationUserControl(_grdAspects.BindingSource, ComponentInputModeType);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData))
			{
				return new EmissionUserControl(_grdAspects.BindingSource);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDhwData))
			{
				return new EmissionDhwUserControl(_grdAspects.BindingSource);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData))
			{
				return new BuildingRequirementsUserControl(_grdAspects.BindingSource);
			}
			if (domainModelObjectType == typeof (NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlData))
			{
				return new BuildingControlUserControl(_grdAspects.BindingSource);
			}
			// An unlisted type fails during EndInitView, because ActivateUserControl calls this.
			throw new Exception($"Template type '{domainModelObjectType}' is not handled");
		}

		/// <summary>
		/// The active mode's button keeps the highlight colour even on hover. The inactive one is
		/// grey with a light blue hover colour.
		/// </summary>
		static readonly Color UndefinedColor = Color.FromArgb(204, 204, 204);
		static readonly Color UndefinedColorMouseOver = Color.FromArgb(128, 204, 255);
		static readonly Color ActivatedColor = Color.FromArgb(0, 174, 239);
		/// <summary>
		/// Apply shows the 3D view and hides the input form; Input does the reverse.
		/// </summary>
		private void ToggleViewState(AspectsOperationsViewState viewState)
		{
			ViewState = viewState;
			if (viewState == AspectsOperationsViewState.Apply)
			{
				btnApply.Appearance.BackColor = ActivatedColor;
				btnApply.HotTrackAppearance.BackColor = ActivatedColor;
				btnInput.Appearance.BackColor = UndefinedColor;
				btnInput.HotTrackAppearance.BackColor = UndefinedColorMouseOver;
				pnlAspectsInput.Visible = false;
				pnl3DView.Visible = true;
			}
			else
			{
				btnApply.Appearance.BackColor = UndefinedColor;
				btnApply.HotTrackAppearance.BackColor = UndefinedColorMouseOver;
				btnInput.Appearance.BackColor = ActivatedColor;
				btnInput.HotTrackAppearance.BackColor = ActivatedColor;
				pnlAspectsInput.Visible = true;
				pnl3DView.Visible = false;
			}
		}


		private void AddOgreCadPanel()
		{
			// Outside template library edit there is no 3D view, so the panel is hidden and
			// _ocPanel stays null. The null checks elsewhere rely on this.
			if(IsTemplateLibraryEdit)
			{
				_ocPanel = new OgreCadPanel();
				_ocPanel.Init();
				_ocPanel.SetViewOnlyToolbars();
				_ocPanel.ShowApplyModeButton = true;
				_ocPanel.AllowShortcutKeys = false;

				// Selection works per cell with selection colouring off, so only aspect colours
				// from SetResultType show; they start empty.
				if(_ocPanel.Presenter != null)
				{
					_ocPanel.Presenter.SetSelectionColored(_ocPanel.OgreContentPanel.Handle, false);
					_ocPanel.Presenter.InteractionMode = _interactionModeType;
					_ocPanel.Presenter.SelectMode = SelectModeFlags.Cell;
					_ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, null, ResultViewType.RoomAspect);
				}
				pnl3DView.ClientArea.Controls.Add(_ocPanel);
			}
			else
			{
				pnl3DView.Visible = false;
			}
		}

		/// <summary>
		/// Pairs the cleared selection with a colour redraw so the 3D view matches the list.
		/// </summary>
		private void ClearAspectsSelection()
		{
			_grdAspects.SetSelectedItems(null);
			OnRequestProvideCellsColorIn3DView();
		}

		private void SetGridCurrentSelected()
		{
			// The current row is selected only when nothing is selected, so a selection made in
			// apply mode survives the switch to input.
			if(!_grdAspects.GetSelectedItems().Any() && _grdAspects.BindingSource.Current != null)
			{
				_grdAspects.SetSelectedItems(new ReadOnlyCollection<object>(new List<object> { _grdAspects.BindingSource.Current }));
			}
		}

		private void AspectsOperationsUserControlLeave(object sender, EventArgs e)
		{
			if(_ocPanel?.Presenter == null)
				return;
			// The mode is saved before being set to None, so Enter can restore the mode the user
			// chose.
			_interactionModeType = _ocPanel.Presenter.InteractionMode;
			_ocPanel.Presenter.InteractionMode = InteractionModeType.None;
		}

		private void AspectsOperationsUserControlEnter(object sender, EventArgs e)
		{
			if(_ocPanel?.Presenter == null)
				return;
			_ocPanel.Presenter.InteractionMode = _interactionModeType;
		}

		private void RestoreUserSettings()
		{
			// Template library edit and central library keep separate settings. A view state is
			// restored only when the chosen settings are AspectsOperationsSettingsMain.
			var userSettings = (IsTemplateLibraryEdit) ? _userSettings.UISettings.AspectsOperationsSettingsMain : (ListSettingsBase)_userSettings.UISettings.AspectsOperationsSettingsCentralLibrary;

			int tableLayoutPanelWidth = userSettings.ListWidth;
			// A zero or negative stored width keeps the designed width.
			if (tableLayoutPanelWidth > 0)
			{
				tblToolList.Width = tableLayoutPanelWidth;
			}
			var castUserSettings = userSettings as AspectsOperationsSettingsMain;
			if(castUserSettings != null)
			{
				// A stored None becomes Input. Example: a stored Apply restores apply mode with no
				// row selected, while Input also selects the current row.
				ToggleViewState((castUserSettings.ViewState == AspectsOperationsViewState.None) ? AspectsOperationsViewState.Input : castUserSettings.ViewState);
				if(ViewState == AspectsOperationsViewState.Input)
					SetGridCurrentSelected();
			}
		}
		private void SaveUserSettings()
		{
			// Writes to the same settings object RestoreUserSettings reads, chosen by the same
			// condition.
			var userSettings = (IsTemplateLibraryEdit)? _userSettings.UISettings.AspectsOperationsSettingsMain : (ListSettingsBase)_userSettings.UISettings.AspectsOperationsSettingsCentralLibrary;
			userSettings.ListWidth = tblToolList.Width;
			var castUserSettings = userSettings as AspectsOperationsSettingsMain;
			if(castUserSettings != null)
				castUserSettings.ViewState = ViewState;
		}

		bool IsTemplateLibraryEdit => ComponentInputModeType == ComponentInputModeType.TemplateLibraryEdit;

		/// <summary>
		/// The tool list stacks btnInput, btnApply and the grid panel. The splitter, input panel
		/// and 3D panel are added to this control, and Enter and Leave hook the interaction-mode
		/// handling.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(AspectsOperationsUserControl));
			var appearance1 = new Infragistics.Win.Appearance();
			var appearance2 = new Infragistics.Win.Appearance();
			ultraSplitter = new UltraSplitter();
			pnlAspectsInput = new UltraPanel();
			tblToolList = new TableLayoutPanelExtended();
			btnApply = new UltraButton();
			imageList = new ImageList(components);
			btnInput = new UltraButton();
			pnlAspects = new UltraPanel();
			pnl3DView = new UltraPanel();
			pnlAspectsInput.SuspendLayout();
			tblToolList.SuspendLayout();
			pnlAspects.SuspendLayout();
			pnl3DView.SuspendLayout();
			SuspendLayout();
			//
			// ultraSplitter
			//
			ultraSplitter.BackColor = SystemColors.Control;
			resources.ApplyResources(ultraSplitter, "ultraSplitter");
			ultraSplitter.Name = "ultraSplitter";
			ultraSplitter.RestoreExtent = 200;
			//
			// pnlAspectsInput
			//
			pnlAspectsInput.AutoScroll = true;
			resources.ApplyResources(pnlAspectsInput, "pnlAspectsInput");
			pnlAspectsInput.Name = "pnlAspectsInput";
			//
			// tblToolList
			//
			resources.ApplyResources(tblToolList, "tblToolList");
			tblToolList.Controls.Add(btnApply, 0, 1);
			tblToolList.Controls.Add(btnInput, 0, 0);
			tblToolList.Controls.Add(pnlAspects, 0, 2);
			tblToolList.Name = "tblToolList";
			//
			// btnApply
			//
			appearance1.Image = "koppelen.ico";
			resources.ApplyResources(appearance1, "appearance1");
			btnApply.Appearance = appearance1;
			btnApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			resources.ApplyResources(btnApply, "btnApply");
			btnApply.ImageList = imageList;
			btnApply.ImageSize = new Size(24, 24);
			btnApply.Name = "btnApply";
			btnApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			btnApply.Click += BtnToggleClick;
			//
			// imageList
			//
			imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
			imageList.TransparentColor = Color.Transparent;
			imageList.Images.SetKeyName(0, "invoeren.ico");
			imageList.Images.SetKeyName(1, "koppelen.ico");
			//
			// btnInput
			//
			appearance2.Image = "invoeren.ico";
			resources.ApplyResources(appearance2, "appearance2");
			btnInput.Appearance = appearance2;
			btnInput.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			resources.ApplyResources(btnInput, "btnInput");
			btnInput.ImageList = imageList;
			btnInput.ImageSize = new Size(24, 24);
			btnInput.Name = "btnInput";
			btnInput.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			btnInput.Click += BtnToggleClick;
			//
			// pnlAspects
			//
			resources.ApplyResources(pnlAspects, "pnlAspects");
			pnlAspects.Name = "pnlAspects";
			//
			// pnl3DView
			//
			resources.ApplyResources(pnl3DView, "pnl3DView");
			pnl3DView.Name = "pnl3DView";
			//
			// AspectsOperationsUserControl
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pnl3DView);
			Controls.Add(pnlAspectsInput);
			Controls.Add(ultraSplitter);
			Controls.Add(tblToolList);
			Name = "AspectsOperationsUserControl";
			Enter += AspectsOperationsUserControlEnter;
			Leave += AspectsOperationsUserControlLeave;
			pnlAspectsInput.ResumeLayout(false);
			tblToolList.ResumeLayout(false);
			pnlAspects.ResumeLayout(false);
			pnl3DView.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
