/*
 * Shows one room's building parts in an Infragistics grid, with computed columns for area,
 * construction, the other side of the part, shading factors and window depth. Init subscribes to
 * the presenter's domain-object events. When the object changes, the grid is bound to the room's
 * building parts and ModelChanged is subscribed on the room and on each part; before it changes,
 * those subscriptions are removed and the grid is emptied. A room change refreshes every row and a
 * part change refreshes only that part's row, and each refresh fires InitializeRow, which
 * recomputes the unbound cells for the current variant.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
	public class RoomBuildingPartsUserControl : ViewComponentBase, IArchitecturalView
	{
		/// <summary>
		/// NameKey and IsVirtualKey look up columns that already exist from binding, so they must
		/// match properties of the bound building parts. The other keys name unbound columns
		/// created in InitializeLayout and filled per row in InitializeRow.
		/// </summary>
		const string NameKey = "Name";
		const string AreaKey = "Area";
		const string ActualConstructionKey = "ActualConstruction";
		const string OtherSideKey = "Other side";
		const string IsVirtualKey = "IsVirtual";
		const string ShadingReductionFactorHeatingKey = "ShadingReductionFactorHeating";
		const string ShadingReductionFactorCoolingKey = "ShadingReductionFactorCooling";
		const string WindowDepthKey = "_WindowDepth";

		System.ComponentModel.IContainer components;

		/// <summary>
		/// Filled with localized WindowDepthType entries in InitializeControls, cleared in DeInit
		/// and disposed in Dispose.
		/// </summary>
		readonly BindableValueList _windowDepthTypeList = new BindableValueList();

		/// <summary>
		/// Services are resolved and the presenter is created only outside design mode. In the
		/// designer no presenter is created here, so members that cast ViewPresenter need a runtime
		/// instance.
		/// </summary>
		public RoomBuildingPartsUserControl(ComponentInputModeType inputMode) : base(inputMode, null)
		{
			InitializeComponent();
			if (!OperationInfoBase.IsInDesignMode)
			{
				IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
				PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
				LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();

				ViewPresenter = new ArchitecturalViewPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider);
			}
		}

		/// <summary>
		/// The cast throws if the presenter's aspect container is not a Room; a null container
		/// yields null.
		/// </summary>
		Room CurrentRoom => (Room) ((ArchitecturalViewPresenter) ViewPresenter).AspectContainer;

		public void SetConstructions(IEnumerable<Construction> constructionLibraryItems, ConstructionType constructionType)
		{
		}

		/// <summary>
		/// Binds the grid first, then subscribes. Every handler added here must be removed by the
		/// Changing handler for the same room, or the old room and its parts would keep calling
		/// into this control.
		/// </summary>
		void ArchitecturalTabbedUserControlDomainObjectChanged(object sender, EventArgs e)
		{
			if (CurrentRoom == null)
			{
				return;
			}
			grdBuildingPartsList.DataSource = CurrentRoom.GetBuildingParts();
			CurrentRoom.ModelChanged += CurrentRoomModelChanged;

			foreach (BuildingPart buildingPart in CurrentRoom.GetBuildingParts())
			{
				buildingPart.ModelChanged += BuildingPartModelChanged;
			}
		}

		/// <summary>
		/// The data source is cleared before the null check, so the grid is emptied even when there
		/// is no current room.
		/// </summary>
		void ArchitecturalTabbedUserControlDomainObjectChanging(object sender, EventArgs e)
		{
			grdBuildingPartsList.DataSource = null;
			if (CurrentRoom == null)
			{
				return;
			}
			CurrentRoom.ModelChanged -= CurrentRoomModelChanged;

			foreach (BuildingPart buildingPart in CurrentRoom.GetBuildingParts())
			{
				buildingPart.ModelChanged -= BuildingPartModelChanged;
			}
		}

		/// <summary>
		/// Changes caused by undo or redo do not trigger a refresh.
		/// </summary>
		void CurrentRoomModelChanged(object sender, Gardavik.NuoGui.DomainModel.Library.ModelChange.ModelChangedEventArgs e)
		{
			if (!e.IsUndoRedoChange)
			{
				RefreshGrid();
			}
		}

		/// <summary>
		/// Only the first sender is matched, by Equals against each row's list object, and only
		/// matching rows fire InitializeRow again.
		/// </summary>
		void BuildingPartModelChanged(object sender, Gardavik.NuoGui.DomainModel.Library.ModelChange.ModelChangedEventArgs e)
		{
			if (grdBuildingPartsList.Rows == null)
			{
				return;
			}
			foreach (UltraGridRow row in grdBuildingPartsList.Rows)
			{
				if (row.ListObject.Equals(e.Senders.FirstOrDefault()))
				{
					row.Refresh(RefreshRow.FireInitializeRow);
				}
			}
		}

		/// <summary>
		/// ClearUnbound runs first so that a repeated layout pass does not add the unbound columns
		/// twice. The area format shows 12.5 as "12.50 m²".
		/// </summary>
		void GrdBuildingPartsListInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UltraGridBand band = e.Layout.Bands[0];
			ColumnsCollection columns = band.Columns;
			columns.ClearUnbound();

			ControlsHelper.ResetColumnSettings();

			UltraGridColumn column = columns[NameKey].SetColumn(
				ArchitecturalTabbedUserControlResources.BuildingPart, 140);
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(AreaKey, typeof(double),
				ArchitecturalTabbedUserControlResources.Area, 80, "##0.#0 m²");
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(ActualConstructionKey, ArchitecturalTabbedUserControlResources.Construction,
				130);
			column.GroupByMode = GroupByMode.DisplayText;
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(OtherSideKey, ArchitecturalTabbedUserControlResources.OtherSide,
				100);
			column.GroupByMode = GroupByMode.DisplayText;
			column.CellClickAction = CellClickAction.RowSelect;

			column = columns[IsVirtualKey].SetColumn(ArchitecturalTabbedUserControlResources.IsVirtual, -1);
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(ShadingReductionFactorHeatingKey, typeof(double),
				ArchitecturalTabbedUserControlResources.ShadingReductionFactorHeating, 60, "#0.#0");
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(ShadingReductionFactorCoolingKey, typeof(double),
				ArchitecturalTabbedUserControlResources.ShadingReductionFactorCooling, 60, "#0.#0");
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.CellClickAction = CellClickAction.RowSelect;

			column = band.AddUnboundColumn(WindowDepthKey, typeof(double),
				ArchitecturalTabbedUserControlResources.WindowDepth, 100, "###0 mm");
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.CellClickAction = CellClickAction.RowSelect;

			ControlsHelper.HideColumns(band);
		}

		/// <summary>
		/// Group-by rows and child rows have no BuildingPart behind them, so they are skipped. The
		/// variant is fetched again for each row. The other side is the adjacent room's text when
		/// there is one, otherwise the localized boundary condition type.
		/// </summary>
		void GrdBuildingPartsListOnInitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (!e.Row.IsGroupByRow && !e.Row.HasParent())
			{
				BuildingPart buildingPart = (BuildingPart) e.Row.ListObject;
				Variant variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
				(BoundaryConditions boundConditions, Room otherRoom) = buildingPart.DetermineBoundary(CurrentRoom, variant);
				string otherSide = otherRoom?.ToString() ?? ControlsHelper.ConvertLocalizedEnum(boundConditions.Type);
				e.Row.Cells[AreaKey].Value = buildingPart.GetArea(CurrentRoom, AreaType.InternalDimensionsBelowPlenum, variant, true).Value;
				e.Row.Cells[OtherSideKey].Value = otherSide;
				e.Row.Cells[ActualConstructionKey].Value = buildingPart.GetActualConstruction(variant) == null
					? ArchitecturalTabbedUserControlResources.Undefined
					: buildingPart.GetActualConstruction(variant).Name;

				// Shading values are filled only for parts adjacent to outside air for the
				// cooling-loads module; for other parts these cells are hidden.
				if (buildingPart.IsAdjacentToOutsideAir(CalculationModuleType.CoolingLoads, variant))
				{
					e.Row.Cells[ShadingReductionFactorHeatingKey].Value = buildingPart.ShadingData.ShadingReductionFactorHeating.Value;
					e.Row.Cells[ShadingReductionFactorCoolingKey].Value = buildingPart.ShadingData.ShadingReductionFactorCooling.Value;
				}
				else
				{
					e.Row.Cells[ShadingReductionFactorHeatingKey].Hidden = true;
					e.Row.Cells[ShadingReductionFactorCoolingKey].Hidden = true;
				}

				// Window depth is shown only for windows that are envelope parts. Hidden is set on
				// both branches, so a re-initialized row gets the visibility that matches its
				// current state.
				if (buildingPart.BuildingPartType == BuildingPartType.Window && buildingPart.IsEnvelopePart)
				{
					e.Row.Cells[WindowDepthKey].Value = buildingPart.WindowDepth.Value;
					e.Row.Cells[WindowDepthKey].Hidden = false;
				}
				else
				{
					e.Row.Cells[WindowDepthKey].Hidden = true;
				}
			}
		}

		/// <summary>
		/// Disposes the designer container and the value list before the base class disposes.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
				_windowDepthTypeList.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on the control and its children while column visibility changes. The
		/// window-depth column shows when either module is licensed and used: with only Lrt, Hidden
		/// = !(true || false) = false. Both shading columns are hidden at column level.
		/// </summary>
		protected override void UpdateControls()
		{
			base.UpdateControls();

			SuspendLayout();
			ControlsHelper.SuspendLayoutChildren(Controls);

			bool lrtLicensedAndUsed = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.Lrt);
			bool measuredOvertemperatureLicensedAndUsed = ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.MeasuredOvertemperature);

			grdBuildingPartsList.DisplayLayout.Bands[0].Columns[WindowDepthKey].Hidden = !(lrtLicensedAndUsed || measuredOvertemperatureLicensedAndUsed);

			grdBuildingPartsList.DisplayLayout.Bands[0].Columns[ShadingReductionFactorHeatingKey].Hidden = true;
			grdBuildingPartsList.DisplayLayout.Bands[0].Columns[ShadingReductionFactorCoolingKey].Hidden = true;

			ControlsHelper.ResumeLayoutChildren(Controls);
			ResumeLayout();
		}

		/// <summary>
		/// The changed handler is called directly after subscribing, so a room already held by the
		/// presenter is bound without waiting for an event.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitializeControls();

			AddListeners();
			ArchitecturalTabbedUserControlDomainObjectChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Runs in the reverse order of Init. Room and part handlers are removed while the
		/// presenter still returns the same room, and only then are the presenter events detached.
		/// </summary>
		public override void DeInit()
		{
			ArchitecturalTabbedUserControlDomainObjectChanging(this, EventArgs.Empty);
			RemoveListeners();
			_windowDepthTypeList.DataSource = null;
			grdBuildingPartsList.DataSource = null;
			base.DeInit();
		}

		/// <summary>
		/// Stores the room as the presenter's aspect container, then refreshes the view.
		/// </summary>
		public void SetRoom(Room room)
		{
			((ArchitecturalViewPresenter) ViewPresenter).SetAspectContainer(room);
			UpdateView();
		}

		void AddListeners()
		{
			((PresenterTemplateBase) ViewPresenter).DomainObjectChanging += ArchitecturalTabbedUserControlDomainObjectChanging;
			((PresenterTemplateBase) ViewPresenter).DomainObjectChanged += ArchitecturalTabbedUserControlDomainObjectChanged;
		}

		void RemoveListeners()
		{
			((PresenterTemplateBase) ViewPresenter).DomainObjectChanged -= ArchitecturalTabbedUserControlDomainObjectChanged;
			((PresenterTemplateBase) ViewPresenter).DomainObjectChanging -= ArchitecturalTabbedUserControlDomainObjectChanging;
		}
		/// <summary>
		/// Uses the control's own BindingContext. Key is the stored value and Value is the
		/// displayed text.
		/// </summary>
		void InitializeControls()
		{
			_windowDepthTypeList.DataSource = ResourceEnumConverter.GetValues(typeof(WindowDepthType));
			_windowDepthTypeList.BindingContext = BindingContext;
			_windowDepthTypeList.DisplayMember = "Value";
			_windowDepthTypeList.ValueMember = "Key";
		}

		/// <summary>
		/// Null-conditional, so it does nothing before the grid or its rows exist; otherwise every
		/// row fires InitializeRow again.
		/// </summary>
		void RefreshGrid()
		{
			grdBuildingPartsList?.Rows?.Refresh(RefreshRow.FireInitializeRow);
		}

		#region Visual Designer

		/// <summary>
		/// Sets the grid's appearance and help settings from resources and wires the
		/// InitializeLayout and InitializeRow handlers. Those two handlers drive all column setup
		/// and cell values.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomBuildingPartsUserControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.grdBuildingPartsList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdBuildingPartsList)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// grdBuildingPartsList
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.grdBuildingPartsList.DisplayLayout.Appearance = appearance1;
			this.grdBuildingPartsList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdBuildingPartsList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.grdBuildingPartsList.DisplayLayout.GroupByBox.Appearance = appearance9;
			appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdBuildingPartsList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
			this.grdBuildingPartsList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdBuildingPartsList.DisplayLayout.GroupByBox.Hidden = true;
			appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdBuildingPartsList.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
			this.grdBuildingPartsList.DisplayLayout.MaxBandDepth = 1;
			this.grdBuildingPartsList.DisplayLayout.MaxColScrollRegions = 1;
			this.grdBuildingPartsList.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grdBuildingPartsList.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance10.BackColor = System.Drawing.SystemColors.Highlight;
			appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.grdBuildingPartsList.DisplayLayout.Override.ActiveRowAppearance = appearance10;
			this.grdBuildingPartsList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdBuildingPartsList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			this.grdBuildingPartsList.DisplayLayout.Override.CardAreaAppearance = appearance15;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.grdBuildingPartsList.DisplayLayout.Override.CellAppearance = appearance20;
			this.grdBuildingPartsList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdBuildingPartsList.DisplayLayout.Override.CellPadding = 0;
			appearance17.BackColor = System.Drawing.SystemColors.Control;
			appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.BorderColor = System.Drawing.SystemColors.Window;
			this.grdBuildingPartsList.DisplayLayout.Override.GroupByRowAppearance = appearance17;
			resources.ApplyResources(appearance11, "appearance10");
			this.grdBuildingPartsList.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.grdBuildingPartsList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdBuildingPartsList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			this.grdBuildingPartsList.DisplayLayout.Override.RowAppearance = appearance22;
			this.grdBuildingPartsList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grdBuildingPartsList.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
			this.grdBuildingPartsList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdBuildingPartsList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdBuildingPartsList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(this.grdBuildingPartsList, "grdBuildingPartsList");
			this.helpProvider1.SetHelpKeyword(this.grdBuildingPartsList, resources.GetString("grdBuildingPartsList.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grdBuildingPartsList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdBuildingPartsList.HelpNavigator"))));
			this.grdBuildingPartsList.Name = "grdBuildingPartsList";
			this.helpProvider1.SetShowHelp(this.grdBuildingPartsList, ((bool)(resources.GetObject("grdBuildingPartsList.ShowHelp"))));
			this.grdBuildingPartsList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdBuildingPartsListInitializeLayout);
			this.grdBuildingPartsList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdBuildingPartsListOnInitializeRow);
			// 
			// RoomBuildingPartsUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdBuildingPartsList);
			this.Name = "ArchitecturalTabbedUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdBuildingPartsList)).EndInit();
			this.ResumeLayout(false);

		}

		System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Grid whose data source is the current room's building parts, or null between rooms and
		/// after DeInit.
		/// </summary>
		UltraGrid grdBuildingPartsList;
		#endregion
	}
}
