/*
 * Shows a room's building parts in a grid on one tab and hosts an ArchitecturalUserControl on a
 * second tab, with an ArchitecturalViewPresenter supplying the current room. When the presenter's
 * domain object is about to change, the grid is unbound and change handlers are detached from the
 * old room and its parts. After the change, the grid is rebound to the new room's parts and the
 * handlers are attached again. Most grid columns are unbound: InitializeLayout creates them,
 * InitializeRow fills them from each BuildingPart, and edits go back to the part through
 * SetGridCell and AfterCellUpdate. UpdateControls hides columns according to the project's used
 * and licensed modules and its shading setting.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;

    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.Localization;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library;
    using Gardavik.NuoGui.Views.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.ControlBinding;
    using Gardavik.NuoGui.Views.Library.List;

    /// <summary>
    /// The view of the presenter, used in tabbed control.
    /// </summary>
    public class ArchitecturalTabbedUserControl : ViewComponentBase, IArchitecturalView
    {
        /// <summary>
        ///   The list which contains the constructions. This list will be used to fill the drop-down of selecting a construction.
        /// </summary>
        private readonly BindableValueList constructionList = new BindableValueList();

        /// <summary>
        ///   The list which contains the boundary conditions.
        /// </summary>
        private readonly BindableValueList otherSideList = new BindableValueList();

        /// <summary>
        /// Filled in InitializeControls with localized WindowDepthType entries, where Key is the
        /// enum value and Value is the display text. DeInit clears it.
        /// </summary>
        private readonly BindableValueList windowDepthTypeList = new BindableValueList();

        /// <summary>
        ///  The architectural user control.  
        /// </summary>
        private readonly ArchitecturalUserControl uCtrlArchitectural = null;

        /// <summary>
        /// Set to true at the end of DeInit and back to false in InitializeControls.
        /// TabPage_VisibleChanged reads it so the embedded control is not refreshed once the view
        /// has been torn down.
        /// </summary>
        private bool isDeInitialized;

        /// <summary>
        /// Key of the unbound window depth column. InitializeLayout, InitializeRow, UpdateControls
        /// and AfterCellUpdate all look the column up by this string, so they must use the same
        /// value.
        /// </summary>
        private const string WindowDepthKey = "_WindowDepth";

        /// <summary>
        /// Key of the unbound boundary column. SetGridCell and CellDataError also branch on it, so
        /// renaming it changes which edits are written back and which data errors are suppressed.
        /// </summary>
        private const string OtherSideKey = "Other side";

        /// <summary>
        /// Keys of the two unbound shading reduction factor columns. They are shared by layout, row
        /// filling, visibility and write-back in the same way as the other keys.
        /// </summary>
        private const string ShadingReductionFactorHeatingKey = "ShadingReductionFactorHeating";
        private const string ShadingReductionFactorCoolingKey = "ShadingReductionFactorCooling";

        /// <summary>Initializes a new instance of the <see cref="ArchitecturalTabbedUserControl"/> class.</summary>
        /// <param name="inputMode">The input mode.</param>
        public ArchitecturalTabbedUserControl(ComponentInputModeType inputMode)
            : base(inputMode)
        {
            // The designer controls must exist first, because ultraTabPageControl5 receives the
            // embedded control a few lines below.
            this.InitializeComponent();
            this.ViewPresenter = new ArchitecturalViewPresenter(this);

            // The embedded control gets this view's ViewBindingSource, so both views bind through
            // the same binding source instance.
            ArchitecturalUserControl ctrl = new ArchitecturalUserControl(inputMode, ViewBindingSource);
            ctrl.Dock = DockStyle.Fill;
            this.uCtrlArchitectural = ctrl;
            this.ultraTabPageControl5.Controls.Add(this.uCtrlArchitectural);
        }

        #region Implementation of the IViewBindable

        /// <summary>Initializes this instance.</summary>
        public override void Init()
        {
            // The embedded control is initialized before this view's base initialization runs.
            this.uCtrlArchitectural.Init();
            base.Init();
        }

        /// <summary>The DeInit. This Views specific that just settings should de undone and so on.</summary>
        public override void DeInit()
        {
            // Teardown goes from the inside out: first the embedded control, then the value lists
            // and grid are detached from their data, and base.DeInit runs last.
            this.uCtrlArchitectural.DeInit();

            this.constructionList.DataSource = null;
            this.windowDepthTypeList.DataSource = null;
            this.otherSideList.DataSource = null;
            this.grdBuildingPartsList.DataSource = null;
            base.DeInit();

            // Only after all teardown has finished does a tab page becoming visible stop
            // triggering UpdateView.
            this.isDeInitialized = true;
        }
        #endregion

        /// <summary>Gets the current room.</summary>
        public Room CurrentRoom
        {
            // Returns whatever room the presenter holds, which may be null. The domain object
            // handlers check for null before they touch it.
            get { return ((ArchitecturalViewPresenter)this.ViewPresenter).CurrentRoom; }
        }

        /// <summary>
        /// Adds the event listeners.
        /// </summary>
        protected override void AddListeners()
        {
            // The presenter's change events drive the grid rebinding. Changing detaches from the
            // old room, and Changed attaches to the new one.
            base.AddListeners();
            ((PresenterTemplateBase)this.ViewPresenter).DomainObjectChanging += this.ArchitecturalTabbedUserControl_DomainObjectChanging;
            ((PresenterTemplateBase)this.ViewPresenter).DomainObjectChanged += this.ArchitecturalTabbedUserControl_DomainObjectChanged;
        }

        /// <summary>
        /// Removes the event listeners.
        /// </summary>
        protected override void RemoveListeners()
        {
            ((PresenterTemplateBase)this.ViewPresenter).DomainObjectChanged -= this.ArchitecturalTabbedUserControl_DomainObjectChanged;
            ((PresenterTemplateBase)this.ViewPresenter).DomainObjectChanging -= this.ArchitecturalTabbedUserControl_DomainObjectChanging;
            // The presenter events are removed in the reverse order of AddListeners before the
            // base class removes its own listeners.
            base.RemoveListeners();
        }

        /// <summary>
        /// Sets up the three value lists used by the drop-down columns and hooks the criteria tab's
        /// visibility. BindingSourceConstruction must already be assigned when this runs.
        /// </summary>
        protected override void InitializeControls()
        {
            base.InitializeControls();

            // Resetting the flag here lets a view that is initialized again after DeInit refresh
            // its embedded control once more.
            this.isDeInitialized = false;

            // The construction drop-down reads from the externally supplied construction binding
            // source. It uses this control's BindingContext so that it shares currency with the
            // view's other bindings.
            this.constructionList.DataSource = this.BindingSourceConstruction;
            this.constructionList.BindingContext = this.BindingContext;
            this.constructionList.ValueMember = "//";

            // The enum is turned into key/value pairs through ResourceEnumConverter. The value
            // member "Key" gives the enum value, and the display member "Value" gives the text.
            this.windowDepthTypeList.DataSource = ResourceEnumConverter.GetValues(typeof(DomainModel.ProjectModel.BuildingPartModel.WindowDepthType));
            this.windowDepthTypeList.BindingContext = this.BindingContext;
            this.windowDepthTypeList.DisplayMember = "Value";
            this.windowDepthTypeList.ValueMember = "Key";

            // SetGridCell casts the selected value of this list straight to BoundaryConditionType,
            // so ValueMember must stay "Key".
            this.otherSideList.DataSource = ResourceEnumConverter.GetValues(typeof(DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType));
            this.otherSideList.BindingContext = this.BindingContext;
            this.otherSideList.DisplayMember = "Value";
            this.otherSideList.ValueMember = "Key";

            // The tab is looked up by the key "Architectural criteria", which is assigned to
            // ultraTab2 in InitializeComponent. That tab's page holds the embedded control.
            this.ultraTabControl1.Tabs["Architectural criteria"].TabPage.VisibleChanged += this.TabPage_VisibleChanged;
        }

        /// <summary>
        /// Refreshes the embedded control each time its tab page becomes visible, as long as DeInit
        /// has not run since the last InitializeControls.
        /// </summary>
        private void TabPage_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.isDeInitialized && ((UltraTabPageControl)sender).Visible)
            {
                this.uCtrlArchitectural.UpdateView();
            }
        }

        protected override void SetBindings()
        {
            base.SetBindings();

            // Replaces this view's control set with one that wraps the embedded control's set, so
            // the bound controls come from the architectural control.
            this.ViewControlContainer.Set = new ControlSet(new[] { this.uCtrlArchitectural.ViewControlContainer.Set });
        }

        /// <summary>
        /// Recomputes which optional grid columns are visible. It runs after the base class has
        /// updated the controls.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            // With no open project version the used modules are 0, so every module test below is
            // false.
            var usedModules = ProjectManager.CurrentProjectVersion != null ? ProjectManager.CurrentProjectVersion.Settings.UsedModules : 0;
            var licensedModules = ProjectManager.LicensedModules;

            // A module counts as enabled only when its flag is set in both masks. For example,
            // used = HeatSource and licensed = HeatSource|Simupak gives heatsourceEnabled true,
            // while used = HeatSource with licensed = Simupak gives false.
            var heatsourceEnabled = (usedModules & CalculationModuleType.HeatSource) == CalculationModuleType.HeatSource &&
                (licensedModules & CalculationModuleType.HeatSource) == CalculationModuleType.HeatSource;

            var simupakEnabled = (usedModules & CalculationModuleType.Simupak) == CalculationModuleType.Simupak &&
                (licensedModules & CalculationModuleType.Simupak) == CalculationModuleType.Simupak;

            // The window depth column is shown when at least one of the two modules is enabled,
            // and hidden only when both are disabled.
            grdBuildingPartsList.DisplayLayout.Bands[0].Columns[WindowDepthKey].Hidden = !heatsourceEnabled && !simupakEnabled;

            // The shading columns are shown only when the project's flat-rate shading obstruction
            // setting is DinEn152032007. They are hidden when no project version is open.
            var visible = ProjectManager.CurrentProjectVersion != null &&
                          ProjectManager.CurrentProjectVersion.Settings.EpgCalculationSettings.ShadingObstructionTypeForFlatRate ==
                          DomainModel.ProjectModel.ProjectSettingsModel
                              .ShadingObstructionTypeForFlatRate.DinEn152032007;

            grdBuildingPartsList.DisplayLayout.Bands[0].Columns[ShadingReductionFactorHeatingKey].Hidden = !visible;
            grdBuildingPartsList.DisplayLayout.Bands[0].Columns[ShadingReductionFactorCoolingKey].Hidden = !visible;
        }

        /// <summary>
        /// Binds the grid to the new room's building parts and subscribes to the room and to each
        /// of those parts. Only parts returned at this moment get a handler, and the Changing
        /// handler unsubscribes the same room's parts later.
        /// </summary>
        private void ArchitecturalTabbedUserControl_DomainObjectChanged(object sender, EventArgs e)
        {
            if (this.CurrentRoom == null)
            {
                return;
            }

            // GetBuildingParts is called once for the data source and again for subscribing. Both
            // calls are expected to return the same parts.
            this.grdBuildingPartsList.DataSource = this.CurrentRoom.GetBuildingParts();
            this.CurrentRoom.ModelChanged += this.CurrentRoom_ModelChanged;

            foreach (DomainModel.ProjectModel.BuildingPartModel.BuildingPart part in this.CurrentRoom.GetBuildingParts())
            {
                part.ModelChanged += buildingPart_ModelChanged;
            }
        }

        /// <summary>
        /// The grid is unbound before the null check, so it is emptied even when there is no room
        /// to detach from.
        /// </summary>
        private void ArchitecturalTabbedUserControl_DomainObjectChanging(object sender, EventArgs e)
        {
            this.grdBuildingPartsList.DataSource = null;

            if (this.CurrentRoom == null)
            {
                return;
            }

            // Removes the handlers added in the Changed handler, while CurrentRoom still refers to
            // the old room.
            this.CurrentRoom.ModelChanged -= this.CurrentRoom_ModelChanged;

            foreach (DomainModel.ProjectModel.BuildingPartModel.BuildingPart part in this.CurrentRoom.GetBuildingParts())
            {
                part.ModelChanged -= buildingPart_ModelChanged;
            }
        }

        /// <summary>
        /// Any change to the room repaints every row, because derived cells such as surface and
        /// other side may depend on the room.
        /// </summary>
        private void CurrentRoom_ModelChanged(object sender, DomainModel.Library.ModelChange.ModelChangedEventArgs e)
        {
            this.RefreshGrid();
        }

        /// <summary>
        /// Repaints only the rows whose list object equals the part that raised the event, checking
        /// every row in turn.
        /// </summary>
        private void buildingPart_ModelChanged(object sender, DomainModel.Library.ModelChange.ModelChangedEventArgs e)
        {
            if (this.grdBuildingPartsList.Rows == null)
            {
                return;
            }

            foreach (UltraGridRow row in this.grdBuildingPartsList.Rows)
            {
                // The comparison uses Equals on the row's list object, so a part whose equality is
                // overridden may match more than one row.
                if (row.ListObject.Equals(e.Source))
                {
                    row.Refresh(RefreshRow.RefreshDisplay);
                }
            }
        }

        /// <summary>
        /// InitializeLayout gives the Edit column button style. Clicking it opens the boundary
        /// dialog for that row's part.
        /// </summary>
        private void grdBuildingPartsList_ClickCellButton(object sender, CellEventArgs e)
        {
            this.ShowBuildingPartPopup((DomainModel.ProjectModel.BuildingPartModel.BuildingPart)e.Cell.Row.ListObject);
        }

        /// <summary>
        /// Builds the grid's unbound columns in their display order. Unbound columns are cleared
        /// first, so running the layout again does not add them twice.
        /// </summary>
        private void grdBuildingPartsList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand archBandsright = e.Layout.Bands[0];
            ColumnsCollection columns = archBandsright.Columns;
            columns.ClearUnbound();

            ControlsHelper.ResetColumnSettings();

            // A narrow button column with no caption, showing the edit icon from imageListSmall.
            // The image key must match the name given to it in InitializeComponent.
            var buildingPartEditColumn = ControlsHelper.AddUnboundColumn(archBandsright, "Edit", "", 20);
            buildingPartEditColumn.Style = ColumnStyle.Button;
            buildingPartEditColumn.ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;
            buildingPartEditColumn.CellButtonAppearance.Image = this.imageListSmall.Images["assets_Bewerk_16x16-32.png"];
            buildingPartEditColumn.DefaultCellValue = "";

            ControlsHelper.SetColumn(columns["Name"], ArchitecturalTabbedUserControlResources.BuildingPart, 140);

            // The surface column is read-only in practice: clicking it selects the row.
            // InitializeRow writes the architectural area into it.
            var surfaceColumn = ControlsHelper.AddUnboundColumn(archBandsright, "Surface", typeof(double), ArchitecturalTabbedUserControlResources.Surface, 80, "##0.#0 m²");
            surfaceColumn.CellClickAction = CellClickAction.RowSelect;
            surfaceColumn.CellAppearance.TextHAlign = HAlign.Right;

            ControlsHelper.SetColumn(columns["HasConstruction"], ArchitecturalTabbedUserControlResources.OverwriteConstruction, 150);

            // The construction drop-down is backed by constructionList. SetGridCell writes the
            // chosen construction back to the part.
            var actualConstructionColumn = ControlsHelper.AddUnboundColumn(archBandsright, "ActualConstruction", ArchitecturalTabbedUserControlResources.Construction, 130);
            actualConstructionColumn.GroupByMode = GroupByMode.Text;
            actualConstructionColumn.Style = ColumnStyle.DropDownList;
            actualConstructionColumn.ValueList = this.constructionList;

            ControlsHelper.SetColumn(columns["HasBoundaryConditions"], ArchitecturalTabbedUserControlResources.OverwriteOtherSide);

            // The boundary drop-down is backed by otherSideList. InitializeRow fills it with
            // display text, and SetGridCell writes the selected enum back.
            var otherSideColumn = ControlsHelper.AddUnboundColumn(archBandsright, OtherSideKey, ArchitecturalTabbedUserControlResources.OtherSide, 100);
            otherSideColumn.GroupByMode = GroupByMode.Text;
            otherSideColumn.Style = ColumnStyle.DropDownList;
            otherSideColumn.ValueList = this.otherSideList;

            ControlsHelper.SetColumn(columns["IsVirtual"], ArchitecturalTabbedUserControlResources.IsVirtual);

            // The shading factor columns use a text editor with a DomainValueTypeDataFilter.
            // AfterCellUpdate parses their text back into the part's ShadingData.
            ControlsHelper.AddUnboundColumn(archBandsright, ShadingReductionFactorHeatingKey, typeof(double), ArchitecturalTabbedUserControlResources.ShadingReductionFactorHeating, 60, "#0.#0")
                .Editor = new EditorWithText {DataFilter = new DomainValueTypeDataFilter(0, 1, 1)};
            ControlsHelper.AddUnboundColumn(archBandsright, ShadingReductionFactorCoolingKey, typeof(double), ArchitecturalTabbedUserControlResources.ShadingReductionFactorCooling, 60, "#0.#0")
                .Editor = new EditorWithText { DataFilter = new DomainValueTypeDataFilter(0, 1, 1) };

            // The window depth column uses its own DomainValueTypeDataFilter with the arguments 0
            // and 1000.
            ControlsHelper.AddUnboundColumn(archBandsright, WindowDepthKey, typeof(double), ArchitecturalTabbedUserControlResources.WindowDepth, 100, "###0")
                .Editor = new EditorWithText { DataFilter = new DomainValueTypeDataFilter(0, 1000) };

            // Called after every unbound column has been added.
            ControlsHelper.HideColumns(archBandsright);
        }

        /// <summary>
        /// Fills the unbound cells and sets cell activation for each top-level data row. Group-by
        /// rows and child rows carry no BuildingPart, so they are skipped.
        /// </summary>
        private void GrdBuildingPartsListOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.IsGroupByRow || e.Row.HasParent())
            {
                return;
            }

            var part = (DomainModel.ProjectModel.BuildingPartModel.BuildingPart)e.Row.ListObject;
            DomainModel.ProjectModel.BuildingPartModel.BoundaryConditions otherSide;
            DomainModel.ProjectModel.Room otherSideRoom;
            part.DetermineBoundary(this.CurrentRoom, out otherSide, out otherSideRoom);
            // Shows the adjacent room's text when DetermineBoundary finds a room. Otherwise it
            // shows the localized name of the boundary condition type.
            var otherSideText = otherSideRoom != null ? otherSideRoom.ToString() : ControlsHelper.ConvertLocalizedEnum(otherSide.Type);

            //Standard setting
            e.Row.Cells["Surface"].Value = part.GetArea(this.CurrentRoom, DomainModel.ProjectModel.BuildingPartModel.AreaType.Architectural, true).Value;
            // Only envelope parts may override boundary conditions.
            e.Row.Cells["HasBoundaryConditions"].Activation = part.IsEnvelopePart ? Activation.AllowEdit : Activation.Disabled;
            // The boundary cell is editable only for envelope parts that override their boundary.
            // In every other case it can be focused but not edited.
            e.Row.Cells[OtherSideKey].Activation = part.IsEnvelopePart && part.HasBoundaryConditions ? Activation.AllowEdit : Activation.ActivateOnly;
            e.Row.Cells[OtherSideKey].Value = otherSideText;
            // The construction drop-down is enabled only when the bound HasConstruction checkbox
            // is ticked. A part with no actual construction shows the Undefined text.
            e.Row.Cells["ActualConstruction"].Activation = (bool)e.Row.Cells["HasConstruction"].Value ? Activation.AllowEdit : Activation.Disabled;
            e.Row.Cells["ActualConstruction"].Value = part.GetActualConstruction() == null ? ArchitecturalTabbedUserControlResources.Undefined : part.GetActualConstruction().Name;
            // IsVirtual is editable only for non-envelope parts, which is the opposite of the
            // boundary override.
            e.Row.Cells["IsVirtual"].Activation = part.IsEnvelopePart ? Activation.Disabled : Activation.AllowEdit;
            // Shading factors apply only to parts adjacent to outside air. Other parts show 0.0 in
            // a disabled cell, with a tooltip that explains the restriction.
            if (part.IsAdjacentToOutsideAir)
            {
                e.Row.Cells[ShadingReductionFactorHeatingKey].Value = part.ShadingData.ShadingReductionFactorHeating.Value;
                e.Row.Cells[ShadingReductionFactorCoolingKey].Value = part.ShadingData.ShadingReductionFactorCooling.Value;
                e.Row.Cells[ShadingReductionFactorHeatingKey].Activation = Activation.AllowEdit;
                e.Row.Cells[ShadingReductionFactorCoolingKey].Activation = Activation.AllowEdit;
                e.Row.Cells[ShadingReductionFactorHeatingKey].ToolTipText = string.Empty;
                e.Row.Cells[ShadingReductionFactorCoolingKey].ToolTipText = string.Empty;
            }
            else
            {
                e.Row.Cells[ShadingReductionFactorHeatingKey].Value = 0.0;
                e.Row.Cells[ShadingReductionFactorCoolingKey].Value = 0.0;
                e.Row.Cells[ShadingReductionFactorHeatingKey].Activation = Activation.Disabled;
                e.Row.Cells[ShadingReductionFactorCoolingKey].Activation = Activation.Disabled;
                e.Row.Cells[ShadingReductionFactorHeatingKey].ToolTipText = ArchitecturalTabbedUserControlResources.OnlyForBoundaryConditionTypeIsOutsideAirWarning;
                e.Row.Cells[ShadingReductionFactorCoolingKey].ToolTipText = ArchitecturalTabbedUserControlResources.OnlyForBoundaryConditionTypeIsOutsideAirWarning;
            }
            
            // Window depth is editable only for window parts. Every other part type shows 0.0 in a
            // disabled cell.
            if (part.BuildingPartType == DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Window)
            {
                e.Row.Cells[WindowDepthKey].Value = part.WindowDepth.Value;
                e.Row.Cells[WindowDepthKey].Activation = Activation.AllowEdit;
            }
            else
            {
                e.Row.Cells[WindowDepthKey].Value = 0.0;
                e.Row.Cells[WindowDepthKey].Activation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Reacts immediately to the two override checkboxes instead of waiting for the cell to
        /// leave edit mode. Every other column is ignored here.
        /// </summary>
        private void grdBuildingPartsList_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "HasConstruction" && e.Cell.Column.Key != "HasBoundaryConditions")
            {
                return;
            }

            if (e.Cell.Column.Key == "HasConstruction")
            {
                // When HasConstruction is toggled, the part's currently effective construction is
                // copied into its own Construction before the row is committed.
                this.SetGridCell(this.grdBuildingPartsList.ActiveCell);
            }

            // Commits the row so the checkbox value reaches the bound part straight away.
            e.Cell.Row.Update();
        }

        private void grdBuildingPartsList_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Edits to a column keyed "Construction" are always cancelled.
            if (e.Cell.Column.Key == "Construction")
            {
                e.Cancel = true;
            }
        }

        private void grdBuildingPartsList_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // Writes the active cell back to the part as editing ends. This covers values typed or
            // chosen in the drop-down columns.
            this.SetGridCell(this.grdBuildingPartsList.ActiveCell);
        }

        private void grdBuildingPartsList_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Writes the cell back as soon as its drop-down list closes, so a selection takes
            // effect without leaving the cell.
            this.SetGridCell(e.Cell);
        }

        /// <summary>
        /// Error handling when not being able to change boundary condition because it is linked to a construction.
        /// </summary>
        private void grdBuildingPartsList_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // For the boundary column only, a data error raises no error event and does not keep
            // the cell in edit mode, so the edit is dropped silently.
            if (this.grdBuildingPartsList.ActiveCell.Column.Key == OtherSideKey)
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
        }

        /// <summary>
        /// Repaints all rows. It does nothing when the grid or its rows are not available.
        /// </summary>
        private void RefreshGrid()
        {
            if (this.grdBuildingPartsList != null && this.grdBuildingPartsList.Rows != null)
            {
                this.grdBuildingPartsList.Rows.Refresh(RefreshRow.RefreshDisplay);
            }
        }

        /// <summary>
        /// Shows the building part popup.
        /// </summary>
        /// <param name="part">The Building Part.</param>
        private void ShowBuildingPartPopup(DomainModel.ProjectModel.BuildingPartModel.BuildingPart part)
        {
            // The dialog is opened only for envelope parts. The Edit button of any other part does
            // nothing.
            if (!part.IsEnvelopePart)
            {
                return;
            }

            var boundaryConditions = new BoundaryConditionEditForm { StartPosition = FormStartPosition.CenterParent };
            boundaryConditions.UctrlBoundaryConditionEdit.SetBinding(part, string.Empty);
            // The dialog is modal. After it closes, every row is repainted so that changes made in
            // the dialog appear in the grid.
            boundaryConditions.ShowDialog();
            this.grdBuildingPartsList.Rows.Refresh(RefreshRow.RefreshDisplay);
        }

        /// <summary>
        /// Sets the grid cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        private void SetGridCell(UltraGridCell cell)
        {
            var part = (DomainModel.ProjectModel.BuildingPartModel.BuildingPart)cell.Row.ListObject;

            switch (cell.Column.Key)
            {
                case "HasConstruction":
                    part.Construction = part.GetActualConstruction();
                    break;
                case "ActualConstruction":
                    // A SelectedItemIndex of -1 means nothing is selected in the list, and in that
                    // case the part's construction is left unchanged.
                    IValueList list = cell.ValueListResolved;
                    if (list != null && list.SelectedItemIndex != -1)
                    {
                        object construction = list.GetValue(list.SelectedItemIndex);
                        // The value list returns library items, so the selected value is cast to a
                        // LibraryItem of ConstructionData.
                        part.Construction = (DomainModel.Aspects.LibraryItem<DomainModel.ProjectModel.ArchitecturalModel.ConstructionData>)construction;
                    }

                    break;
                case OtherSideKey:
                    // Only a real selection (an index of 0 or more) changes the part's boundary
                    // condition type.
                    if (cell.ValueListResolved.SelectedItemIndex >= 0)
                    {
                        part.BoundaryConditions.Type = (DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType)cell.ValueListResolved.GetValue(cell.ValueListResolved.SelectedItemIndex);
                    }

                    break;
            }
        }

        /// <summary>
        /// Writes the numeric columns back to the part after a cell update. It reads the grid's
        /// active cell rather than the cell in the event arguments.
        /// </summary>
        private void grdBuildingPartsList_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var cell = this.grdBuildingPartsList.ActiveCell;
            if (cell == null)
            {
                return;
            }

            var part = (DomainModel.ProjectModel.BuildingPartModel.BuildingPart)cell.Row.ListObject;

            switch (cell.Column.Key)
            {
                case ShadingReductionFactorHeatingKey:
                    double doubleValue;
                    // TryParse uses the current culture. Text that cannot be parsed leaves 0, so
                    // it writes 0.0. For example, the text "0.75" (in a culture that uses "." as
                    // the decimal separator) stores 0.75 as the heating factor.
                    double.TryParse(cell.Text, out doubleValue);
                    part.ShadingData.ShadingReductionFactorHeating = doubleValue;
                    break;
                case ShadingReductionFactorCoolingKey:
                    // The doubleValue variable declared in the previous case is reused here,
                    // because all switch sections share one scope.
                    double.TryParse(cell.Text, out doubleValue);
                    part.ShadingData.ShadingReductionFactorCooling = doubleValue;
                    break;
                case WindowDepthKey:
                    double windowDepthValue;
                    // Window depth is parsed the same way, so "120" stores 120 and text that
                    // cannot be parsed stores 0.
                    double.TryParse(cell.Text, out windowDepthValue);
                    part.WindowDepth = windowDepthValue;
                    break;
            }
        }

        /// <summary>Gets or sets the binding source for the construction library list.</summary>
        public BindingSource BindingSourceConstruction { get; set; }

        /// <summary>
        /// Resolves the ProjectManager from the service locator container on every access rather
        /// than caching it.
        /// </summary>
        protected ProjectManager ProjectManager
        {
            get
            {
                return ServiceLocator.Container.Resolve<ProjectManager>();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns imageListSmall, and then lets
        /// the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressProvince;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressZipcode;
        private Infragistics.Win.Misc.UltraLabel lblAddressCountry;
        private Infragistics.Win.Misc.UltraLabel lblAddressProvince;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressNumberAddition;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAddressBuildingNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colAddress;
        private Infragistics.Win.Misc.UltraLabel lblAddressZipcodeCity;
        private Infragistics.Win.Misc.UltraLabel lblAddress;
        private Infragistics.Win.Misc.UltraLabel lblAddressColor;
        private Infragistics.Win.Misc.UltraLabel lblAddressBuildingNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbBuildingPartsList;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdBuildingPartsList;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Creates and lays out the designer controls from resources and wires all of the grid
        /// event handlers. It defines the tab keys "Building parts list" and "Architectural
        /// criteria" and the image key that the code above looks up by string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchitecturalTabbedUserControl));
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.egbBuildingPartsList = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.grdBuildingPartsList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAddressCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddressProvince = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddressZipcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAddressCountry = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddressProvince = new Infragistics.Win.Misc.UltraLabel();
            this.txtAddressCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtAddressNumberAddition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uneAddressBuildingNumber = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.txtAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.colAddress = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.lblAddressZipcodeCity = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddress = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddressColor = new Infragistics.Win.Misc.UltraLabel();
            this.lblAddressBuildingNumber = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtAddressNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingPartsList)).BeginInit();
            this.egbBuildingPartsList.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildingPartsList)).BeginInit();
            this.ultraPanel2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressZipcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressNumberAddition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAddressBuildingNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.egbBuildingPartsList);
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // egbBuildingPartsList
            // 
            this.egbBuildingPartsList.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this.egbBuildingPartsList, "egbBuildingPartsList");
            this.egbBuildingPartsList.ExpandedSize = new System.Drawing.Size(844, 575);
            this.egbBuildingPartsList.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbBuildingPartsList.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbBuildingPartsList.Name = "egbBuildingPartsList";
            this.egbBuildingPartsList.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbBuildingPartsList, ((bool)(resources.GetObject("egbBuildingPartsList.ShowHelp"))));
            this.egbBuildingPartsList.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.grdBuildingPartsList);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // grdBuildingPartsList
            // 
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Appearance = appearance25;
            this.grdBuildingPartsList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdBuildingPartsList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.grdBuildingPartsList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdBuildingPartsList.DisplayLayout.GroupByBox.Hidden = true;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.grdBuildingPartsList.DisplayLayout.MaxBandDepth = 1;
            this.grdBuildingPartsList.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBuildingPartsList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.grdBuildingPartsList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdBuildingPartsList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.CellAppearance = appearance32;
            this.grdBuildingPartsList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdBuildingPartsList.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            resources.ApplyResources(appearance34, "appearance34");
            resources.ApplyResources(appearance34.FontData, "appearance34.FontData");
            appearance34.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.grdBuildingPartsList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdBuildingPartsList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            resources.ApplyResources(appearance35, "appearance35");
            appearance35.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.RowAppearance = appearance35;
            this.grdBuildingPartsList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance36, "appearance36");
            appearance36.ForceApplyResources = "FontData|";
            this.grdBuildingPartsList.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.grdBuildingPartsList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdBuildingPartsList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdBuildingPartsList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.grdBuildingPartsList, "grdBuildingPartsList");
            this.helpProvider1.SetHelpKeyword(this.grdBuildingPartsList, resources.GetString("grdBuildingPartsList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdBuildingPartsList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdBuildingPartsList.HelpNavigator"))));
            this.grdBuildingPartsList.Name = "grdBuildingPartsList";
            this.helpProvider1.SetShowHelp(this.grdBuildingPartsList, ((bool)(resources.GetObject("grdBuildingPartsList.ShowHelp"))));
            this.grdBuildingPartsList.AfterCellUpdate += this.grdBuildingPartsList_AfterCellUpdate;
            this.grdBuildingPartsList.InitializeLayout += this.grdBuildingPartsList_InitializeLayout;
            this.grdBuildingPartsList.InitializeRow += this.GrdBuildingPartsListOnInitializeRow;
            this.grdBuildingPartsList.CellChange += this.grdBuildingPartsList_CellChange;
            this.grdBuildingPartsList.ClickCellButton += this.grdBuildingPartsList_ClickCellButton;
            this.grdBuildingPartsList.AfterCellListCloseUp += this.grdBuildingPartsList_AfterCellListCloseUp;
            this.grdBuildingPartsList.BeforeExitEditMode += this.grdBuildingPartsList_BeforeExitEditMode;
            this.grdBuildingPartsList.BeforeCellUpdate += this.grdBuildingPartsList_BeforeCellUpdate;
            this.grdBuildingPartsList.CellDataError += this.grdBuildingPartsList_CellDataError;
            // 
            // ultraPanel2
            // 
            this.helpProvider1.SetShowHelp(this.ultraPanel2.ClientArea, ((bool)(resources.GetObject("ultraPanel2.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.helpProvider1.SetShowHelp(this.ultraPanel2, ((bool)(resources.GetObject("ultraPanel2.ShowHelp"))));
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel1);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl4, ((bool)(resources.GetObject("ultraTabPageControl4.ShowHelp"))));
            // 
            // ultraTabPageControl5
            // 
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl5, ((bool)(resources.GetObject("ultraTabPageControl5.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(440, 332);
            this.egbDescription.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // txtAddressCountry
            // 
            resources.ApplyResources(this.txtAddressCountry, "txtAddressCountry");
            this.txtAddressCountry.Name = "txtAddressCountry";
            this.helpProvider1.SetShowHelp(this.txtAddressCountry, ((bool)(resources.GetObject("txtAddressCountry.ShowHelp"))));
            // 
            // txtAddressProvince
            // 
            resources.ApplyResources(this.txtAddressProvince, "txtAddressProvince");
            this.txtAddressProvince.Name = "txtAddressProvince";
            this.helpProvider1.SetShowHelp(this.txtAddressProvince, ((bool)(resources.GetObject("txtAddressProvince.ShowHelp"))));
            // 
            // txtAddressZipcode
            // 
            resources.ApplyResources(this.txtAddressZipcode, "txtAddressZipcode");
            this.txtAddressZipcode.Name = "txtAddressZipcode";
            this.helpProvider1.SetShowHelp(this.txtAddressZipcode, ((bool)(resources.GetObject("txtAddressZipcode.ShowHelp"))));
            // 
            // lblAddressCountry
            // 
            resources.ApplyResources(this.lblAddressCountry, "lblAddressCountry");
            this.lblAddressCountry.Name = "lblAddressCountry";
            this.helpProvider1.SetShowHelp(this.lblAddressCountry, ((bool)(resources.GetObject("lblAddressCountry.ShowHelp"))));
            // 
            // lblAddressProvince
            // 
            resources.ApplyResources(this.lblAddressProvince, "lblAddressProvince");
            this.lblAddressProvince.Name = "lblAddressProvince";
            this.helpProvider1.SetShowHelp(this.lblAddressProvince, ((bool)(resources.GetObject("lblAddressProvince.ShowHelp"))));
            // 
            // txtAddressCity
            // 
            resources.ApplyResources(this.txtAddressCity, "txtAddressCity");
            this.txtAddressCity.Name = "txtAddressCity";
            this.helpProvider1.SetShowHelp(this.txtAddressCity, ((bool)(resources.GetObject("txtAddressCity.ShowHelp"))));
            // 
            // txtAddressNumberAddition
            // 
            resources.ApplyResources(this.txtAddressNumberAddition, "txtAddressNumberAddition");
            this.txtAddressNumberAddition.Name = "txtAddressNumberAddition";
            this.helpProvider1.SetShowHelp(this.txtAddressNumberAddition, ((bool)(resources.GetObject("txtAddressNumberAddition.ShowHelp"))));
            // 
            // uneAddressBuildingNumber
            // 
            resources.ApplyResources(this.uneAddressBuildingNumber, "uneAddressBuildingNumber");
            this.uneAddressBuildingNumber.MinValue = 0;
            this.uneAddressBuildingNumber.Name = "uneAddressBuildingNumber";
            this.uneAddressBuildingNumber.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAddressBuildingNumber, ((bool)(resources.GetObject("uneAddressBuildingNumber.ShowHelp"))));
            this.uneAddressBuildingNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            this.helpProvider1.SetShowHelp(this.txtAddress, ((bool)(resources.GetObject("txtAddress.ShowHelp"))));
            // 
            // colAddress
            // 
            this.colAddress.AllowEmpty = false;
            this.colAddress.Color = System.Drawing.Color.White;
            this.colAddress.DefaultColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.Name = "colAddress";
            this.helpProvider1.SetShowHelp(this.colAddress, ((bool)(resources.GetObject("colAddress.ShowHelp"))));
            // 
            // lblAddressZipcodeCity
            // 
            resources.ApplyResources(this.lblAddressZipcodeCity, "lblAddressZipcodeCity");
            this.lblAddressZipcodeCity.Name = "lblAddressZipcodeCity";
            this.helpProvider1.SetShowHelp(this.lblAddressZipcodeCity, ((bool)(resources.GetObject("lblAddressZipcodeCity.ShowHelp"))));
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            this.helpProvider1.SetShowHelp(this.lblAddress, ((bool)(resources.GetObject("lblAddress.ShowHelp"))));
            // 
            // lblAddressColor
            // 
            resources.ApplyResources(this.lblAddressColor, "lblAddressColor");
            this.lblAddressColor.Name = "lblAddressColor";
            this.helpProvider1.SetShowHelp(this.lblAddressColor, ((bool)(resources.GetObject("lblAddressColor.ShowHelp"))));
            // 
            // lblAddressBuildingNumber
            // 
            resources.ApplyResources(this.lblAddressBuildingNumber, "lblAddressBuildingNumber");
            this.lblAddressBuildingNumber.Name = "lblAddressBuildingNumber";
            this.helpProvider1.SetShowHelp(this.lblAddressBuildingNumber, ((bool)(resources.GetObject("lblAddressBuildingNumber.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // txtAddressNumber
            // 
            resources.ApplyResources(this.txtAddressNumber, "txtAddressNumber");
            this.txtAddressNumber.Name = "txtAddressNumber";
            this.helpProvider1.SetShowHelp(this.txtAddressNumber, ((bool)(resources.GetObject("txtAddressNumber.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
            ultraTab1.Key = "Building parts list";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "Architectural criteria";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage2, ((bool)(resources.GetObject("ultraTabSharedControlsPage2.ShowHelp"))));
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "assets_Bewerk_16x16-32.png");
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ArchitecturalTabbedUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "ArchitecturalTabbedUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingPartsList)).EndInit();
            this.egbBuildingPartsList.ResumeLayout(false);
            this.egbBuildingPartsList.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildingPartsList)).EndInit();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressZipcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressNumberAddition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAddressBuildingNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
