/*
 * Shows a variant's building parts in an Infragistics grid, one row per part, and edits their
 * boundary, construction and load-bearing settings in place. The grid layout handler adds unbound
 * columns and sets their styles, captions, visibility and sorting. The row handler fills those
 * columns from the part and decides which cells are read-only or hidden. Cell edits go back to the
 * part, usually through a row commit. Selection, Delete and construction changes go out as events
 * to whoever listens. OnLoad attaches an aspects component to the grid, and Dispose releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using BuildingPartType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    public partial class BuildingPartsGridListUserControl :
        GridListTControl<BuildingPart>, IBuildingPartsGridListView
    {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by every instance;
        /// WindowDepthAvailable asks it about module licences each time it is read.
        /// </summary>
        private static readonly PluginModuleInfoContainer ModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();

        /// <summary>
        /// Components created here that this control owns and must dispose; null entries are
        /// skipped in Dispose.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        private bool _disposed;
        /// <summary>
        /// The current variant is captured once in the constructor; every construction, boundary,
        /// area and load-bearing lookup in this class uses this same variant.
        /// </summary>
        private readonly Variant _variant;
        private CouplingSpecificationAspectsComponent _couplingSpecificationAspectsView;
        /// <summary>
        /// Read only at the start of GrdListInitializeRow, where it skips filling the row.
        /// </summary>
        private bool _blockRowUpdates;

        #region Grid columns

        /// <summary>
        /// Keys of the columns this control adds itself; the names without a constant are used as
        /// string literals further down.
        /// </summary>
        private const string RoomKey = "UnboundRoom";
        private const string PencilKey = "Pencil";
        /// <summary>
        /// Must match the key the designer gives the image in imageList, since the pencil button
        /// takes its image by this key.
        /// </summary>
        private const string PencilImageKey = "PencilImage";
        private const string OtherSideKey = "UnboundOtherSide";
        private const string ConstructionKey = "UnboundConstruction";
        private const string SurfaceKey = "UnboundSurface";
        private const string HorizontalOrientationKey = "UnboundHorizontalOrientation";
        private const string VerticalOrientationKey = "UnboundVerticalOrientation";
        private const string HeightKey = "UnboundHeight";
        private const string WidthKey = "UnboundWidth";

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingPartsGridListUserControl"/> class.
        /// </summary>
        public BuildingPartsGridListUserControl()
        {
            // Must run first: it wires the grid event handlers and loads imageList, which the
            // layout handler reads.
            InitializeComponent();

            EditContent = true;
            RowSelectors = true;
            RowFilters = true;
            // Resolves the project manager through the service locator, so a current project
            // version must already exist when this control is built.
            _variant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            ExtendedLastColumn = false;
            grdList.DisplayLayout.Override.DefaultRowHeight = 24; // To prevent the cell picture button to be clipped
            grdList.DisplayLayout.Appearance.TextVAlign = VAlign.Bottom;
            // The designer does not wire the wheel handler, so it is attached here by hand.
            grdList.MouseWheel += GridOnMouseWheel;
        }

        /// <summary>
        /// When the active cell is a drop-down list that is not open, the wheel event is marked
        /// handled and the cell is deactivated. The grid then does not act on the wheel for that
        /// cell. The cast assumes WinForms passes HandledMouseEventArgs for MouseWheel.
        /// </summary>
        private static void GridOnMouseWheel(object sender, MouseEventArgs e)
        {
            UltraGrid grid = (UltraGrid) sender;
            UltraGridCell activeCell = grid.ActiveCell;
            if (activeCell != null && activeCell.StyleResolved == ColumnStyle.DropDownList && !activeCell.DroppedDown)
            {
                ((HandledMouseEventArgs) e).Handled = true;
                grid.ActiveCell = null;
            }
        }
        
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
            Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        protected override void Dispose(bool disposing)
        {
            // The _disposed guard makes a second Dispose call skip the owned resources, while
            // base.Dispose is still called each time.
            if (!_disposed)
            {
                if (disposing)
                {
                    components?.Dispose();
                    foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                    {
                        disposableControl.Dispose();
                    }
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// True when either the Cooling or the Esp module is licensed and active; this decides
        /// whether the WindowDepth column is shown and whether its cells are hidden for parts that
        /// are not windows.
        /// </summary>
        private bool WindowDepthAvailable =>
            ModuleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.Cooling) ||
            ModuleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.Esp);

        /// <summary>
        /// Occurs when the user requests to remove the selected items.
        /// </summary>
        public event EventHandler RequestRemoveSelected;

        /// <summary>
        /// Occurs when the user requests to set the color for every face of a changed construction
        /// </summary>
        public event EventHandler RequestSetConstructionColorForEveryFaceInGeometry;

        /// <summary>
        /// Blocks any row updates happening in any of the event handlers.
        /// </summary>
        /// <param name="block"></param>
        public void BlockRowUpdates(bool block)
        {
            // Callers set this to true around bulk changes and false afterwards; while it is true,
            // rows are re-initialized without their unbound cells being filled.
            _blockRowUpdates = block;
        }

        /// <summary>
        /// Occurs when a different selection (different from the current one) of building part(s) is made.
        /// </summary>
        public event EventHandler<BuildingPartsEventArgs> BuildingPartsSelected;

        public void SetConstructionLibraryDataSource(IAssociationCollection<Construction> dataSource)
        {
            // Fills the drop-down of the construction column with the given library, sorted
            // ascending and shown by Name; GrdListCellChange then casts the selected value back to
            // Construction.
            SetColumnValueList(ConstructionKey, dataSource, ValueListSortStyle.Ascending, "Name");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The aspects component is created only after the base load. GrdListInitializeLayout
            // adds its aspect columns to the visible set only if the component already exists when
            // the layout is initialized.
            AddCouplingLevelAspectsView();
        }

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only band 0 is set up; the designer limits MaxBandDepth to 1 and the row handler
            // skips child rows.
            UltraGridBand band = e.Layout.Bands[0];
            ColumnsCollection columns = band.Columns;

            UltraGridColumn column = columns.Add(RoomKey);
            column.CellClickAction = CellClickAction.Edit;

            column = columns.Add(PencilKey);
            column.Style = ColumnStyle.Button;
            column.ButtonDisplayStyle = ButtonDisplayStyle.Always;
            // The pencil column is the only one given Button style here. Its click opens the
            // other-side dialog in GrdListClickCellButton, and DefaultCellValue "" leaves the cell
            // text empty.
            column.CellButtonAppearance.Image = imageList.Images[PencilImageKey];
            column.CellButtonAppearance.ImageVAlign = VAlign.Bottom;
            column.DefaultCellValue = "";

            column = columns.Add(OtherSideKey);
            column.Style = ColumnStyle.DropDownList;
            // The other-side drop-down lists BoundaryConditionType values. The row handler may
            // still write a room name into this cell, and GrdListCellChange uses the selection
            // only when an index is chosen.
            column.ValueList = typeof(BoundaryConditionType).ConvertEnumToValueList();

            column = columns.Add(ConstructionKey);
            column.CellClickAction = CellClickAction.Edit;

            // LoadBearing is indexed, not added, so it must already exist as a bound column of
            // BuildingPart.
            column = columns["LoadBearing"];
            column.Style = ColumnStyle.DropDownList;
            column.ValueList = typeof(LoadBearingType).ConvertEnumToValueList();

            column = columns.Add(SurfaceKey);
            // Unbounded range with two decimals; the cell is filled and locked read-only per row,
            // so the range never limits user input.
            SetColumnDomainValueTypeToDouble(SurfaceKey, "###0.#0", double.MinValue, double.MaxValue);
            column.DataType = typeof(double);
            column.CellClickAction = CellClickAction.Edit;

            column = columns.Add(HorizontalOrientationKey);
            SetColumnDomainValueTypeToDouble(HorizontalOrientationKey, "###0", double.MinValue, double.MaxValue);
            column.DataType = typeof(double);
            column.CellClickAction = CellClickAction.Edit;

            column = columns.Add(VerticalOrientationKey);
            SetColumnDomainValueTypeToDouble(VerticalOrientationKey, "###0", double.MinValue, double.MaxValue);
            column.DataType = typeof(double);
            column.CellClickAction = CellClickAction.Edit;

            // WindowDepth is also indexed rather than added, with a 0 to 1000 range and no
            // decimals, such as 120 but not 1000.5.
            SetColumnDomainValueTypeToDouble("WindowDepth", "###0", "nnnn", 0.0, 1000.0);
            column = columns.Add(HeightKey);
            SetColumnDomainValueTypeToDouble(HeightKey, "###0.#0", double.MinValue, double.MaxValue);
            column.DataType = typeof(double);
            column.CellClickAction = CellClickAction.Edit;

            column = columns.Add(WidthKey);
            SetColumnDomainValueTypeToDouble(WidthKey, "###0.#0", double.MinValue, double.MaxValue);
            column.DataType = typeof(double);
            column.CellClickAction = CellClickAction.Edit;

            column = columns.Add("ShadingReductionFactorHeating");
            // The shading reduction factors are fractions, limited to 0 through 1 with two
            // decimals, such as 0.75.
            SetColumnDomainValueTypeToDouble("ShadingReductionFactorHeating", "#0.#0", "n.nn", 0d, 1d);
            column.DataType = typeof(double);

            column = columns.Add("ShadingReductionFactorCooling");
            SetColumnDomainValueTypeToDouble("ShadingReductionFactorCooling", "#0.#0", "n.nn", 0d, 1d);
            column.DataType = typeof(double);

            // The three override checkboxes share one caption and are told apart by the tooltips
            // set next.
            SetHeaderCaption(new Dictionary<string, string>
            {
                {"Name", BuildingPartsGridListUserControlResources.BuildingPart},
                {RoomKey, BuildingPartsGridListUserControlResources.Room},
                {"HasBoundaryConditions", BuildingPartsGridListUserControlResources.BelongsToTheRight},
                {PencilKey, string.Empty},
                {OtherSideKey, BuildingPartsGridListUserControlResources.OtherSide},
                {"HasConstruction", BuildingPartsGridListUserControlResources.BelongsToTheRight},
                {ConstructionKey, BuildingPartsGridListUserControlResources.Construction},
                {"IsLoadBearingOverridden", BuildingPartsGridListUserControlResources.BelongsToTheRight},
                {"LoadBearing", BuildingPartsGridListUserControlResources.LoadBearing},
                {"IsVirtual", BuildingPartsGridListUserControlResources.Fictitious},
                {SurfaceKey, BuildingPartsGridListUserControlResources.Surface},
                {HorizontalOrientationKey, BuildingPartsGridListUserControlResources.HorizontalOrientation},
                {VerticalOrientationKey, BuildingPartsGridListUserControlResources.VerticalOrientation},
                {"WindowDepth", BuildingPartsGridListUserControlResources.WindowDepth},
                {HeightKey, BuildingPartsGridListUserControlResources.Height},
                {WidthKey, BuildingPartsGridListUserControlResources.Width},
                {"ShadingReductionFactorHeating", BuildingPartsGridListUserControlResources.ShadingReductionFactorHeating},
                {"ShadingReductionFactorCooling", BuildingPartsGridListUserControlResources.ShadingReductionFactorCooling},
            });
            SetHeaderToolTip(new Dictionary<string, string>
            {
                {"HasBoundaryConditions", BuildingPartsGridListUserControlResources.OverwriteOtherSide},
                {"HasConstruction", BuildingPartsGridListUserControlResources.OverwriteConstruction},
                {"IsLoadBearingOverridden", BuildingPartsGridListUserControlResources.IsLoadBearingOverridden}
            });

            // Columns not in this list, such as LoadBearing, IsLoadBearingOverridden and the
            // shading factors, are left out of the visible set given to SetColumnsVisible.
            var visibles = new List<string>
            {
                "Name",
                RoomKey,
                "HasBoundaryConditions",
                PencilKey,
                OtherSideKey,
                "HasConstruction",
                ConstructionKey,
                "IsVirtual",
                SurfaceKey,
                HorizontalOrientationKey,
                VerticalOrientationKey,
                HeightKey,
                WidthKey
            };
            if (WindowDepthAvailable)
            {
                visibles.Add("WindowDepth");
            }
            if (_couplingSpecificationAspectsView != null)
            {
                IEnumerable<string> aspectColumnKey = _couplingSpecificationAspectsView.GetAspectColumns().Select(c => c.Key);
                visibles.AddRange(aspectColumnKey);
            }
            SetColumnsVisible(visibles);
            SetColumnsWidth(new Dictionary<string, int>
            {
                {"Name", 200},
                {PencilKey, 20}
            });

            // One comparer instance is shared by the four text columns, so names that contain
            // numbers are compared by the AlphaNumericStringGridCellComparer rather than by plain
            // string order.
            var comparer = new AlphaNumericStringGridCellComparer();
            SetColumnsSortComparer(new Dictionary<string, IComparer>
            {
                {"Name", comparer},
                {RoomKey, comparer},
                {OtherSideKey, comparer},
                {ConstructionKey, comparer}
            });
        }

        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows and child rows have no BuildingPart as list object, so they are
            // skipped before the cast below.
            if (_blockRowUpdates)
                return;

            if (e.Row.IsGroupByRow || e.Row.HasParent())
                return;

            var buildingPart = (BuildingPart) e.Row.ListObject;
            // First() throws if the part has no room; the first room is the reference for the
            // boundary, area and orientation values. DetermineBoundary gives the boundary
            // conditions and, where there is one, the room on the other side.
            Room room = buildingPart.GetRooms().First();
            (BoundaryConditions boundaryConditions, Room outside) = buildingPart.DetermineBoundary(room, _variant);

            e.Row.Cells[RoomKey].Value = room.ToString();
            SetCellReadOnly(e.Row.Cells[RoomKey], true);

            SetCellReadOnly(e.Row.Cells["HasBoundaryConditions"], !buildingPart.IsEnvelopePart);

            // The other side can be edited only for envelope parts that override their boundary
            // conditions. The cell shows the adjacent room's name, or the boundary type when
            // outside is null.
            SetCellReadOnly(e.Row.Cells[OtherSideKey], !(buildingPart.IsEnvelopePart && buildingPart.HasBoundaryConditions));
            e.Row.Cells[OtherSideKey].Value = (object) outside?.ToString() ?? boundaryConditions.Type;

            // Reads the HasConstruction cell rather than the part, so the lock follows the
            // checkbox value held in the grid row.
            SetCellReadOnly(e.Row.Cells[ConstructionKey], !(bool) e.Row.Cells["HasConstruction"].Value);
            if (buildingPart.GetActualConstruction(_variant) != null)
            {
                e.Row.Cells[ConstructionKey].Value = buildingPart.GetActualConstruction(_variant).Name;
                // The cell takes the construction's colour as its background, so rows can be
                // matched with the colours used for faces in the geometry.
                SetCellBackColor(e.Row.Cells[ConstructionKey], buildingPart.GetActualConstruction(_variant).Colour);
            }
            else
            {
                e.Row.Cells[ConstructionKey].Value = BuildingPartsGridListUserControlResources.Undefined;
            }

            // Only parts that are not in the envelope can be marked fictitious.
            SetCellReadOnly(e.Row.Cells["IsVirtual"], buildingPart.IsEnvelopePart);

            var isLoadBearingRelevant = buildingPart.IsLoadBearingRelevant(_variant);
            UltraGridCell isLoadBearingOverriddenCell = e.Row.Cells["IsLoadBearingOverridden"];
            UltraGridCell loadBearingCell = e.Row.Cells["LoadBearing"];

            // When load-bearing does not apply in this variant, both cells are hidden and keep
            // their old values; otherwise the value can be edited only while the override flag is
            // set.
            isLoadBearingOverriddenCell.Hidden = !isLoadBearingRelevant;
            loadBearingCell.Hidden = !isLoadBearingRelevant;
            if (isLoadBearingRelevant)
            {
                SetCellReadOnly(loadBearingCell, !buildingPart.IsLoadBearingOverridden);
                loadBearingCell.Value = buildingPart.GetActualLoadBearing(_variant);
            }

            // Area in external dimensions, as seen from the first room; the trailing true is
            // passed through as given.
            e.Row.Cells[SurfaceKey].Value = buildingPart.GetArea(room, AreaType.ExternalDimensions, _variant, true).Value;
            SetCellReadOnly(e.Row.Cells[SurfaceKey], true);

            e.Row.Cells[HorizontalOrientationKey].Value = buildingPart.GetOrientationFromNorth(room).Value;
            SetCellReadOnly(e.Row.Cells[HorizontalOrientationKey], true);

            e.Row.Cells[VerticalOrientationKey].Value = buildingPart.GetSlopeFromVertical(room).Value;
            SetCellReadOnly(e.Row.Cells[VerticalOrientationKey], true);


            UltraGridCell cellShadingReductionFactorHeating = e.Row.Cells["ShadingReductionFactorHeating"];
            UltraGridCell cellShadingReductionFactorCooling = e.Row.Cells["ShadingReductionFactorCooling"];

            // Both shading factors follow the heating check only. Activation, tooltip and
            // visibility are set explicitly in both branches, so a row filled again after its part
            // changes does not keep the state of the other branch.
            if (buildingPart.IsAdjacentToOutsideAir(CalculationModuleType.Heating, _variant))
            {
                cellShadingReductionFactorHeating.Value = buildingPart.ShadingData.ShadingReductionFactorHeating.Value;
                cellShadingReductionFactorHeating.Activation = Activation.AllowEdit;
                cellShadingReductionFactorHeating.ToolTipText = string.Empty;
                cellShadingReductionFactorHeating.Hidden = false;

                cellShadingReductionFactorCooling.Value = buildingPart.ShadingData.ShadingReductionFactorCooling.Value;
                cellShadingReductionFactorCooling.Activation = Activation.AllowEdit;
                cellShadingReductionFactorCooling.ToolTipText = string.Empty;
                cellShadingReductionFactorCooling.Hidden = false;
            }
            else
            {
                SetCellReadOnly(cellShadingReductionFactorHeating, true);
                cellShadingReductionFactorHeating.Hidden = true;

                SetCellReadOnly(cellShadingReductionFactorCooling, true);
                cellShadingReductionFactorCooling.Hidden = true;
            }
            // With the column available, window depth is hidden and locked for every part type
            // except Window; without it, nothing is changed here.
            if (WindowDepthAvailable && buildingPart.BuildingPartType != BuildingPartType.Window)
            {
                SetCellReadOnly(e.Row.Cells["WindowDepth"], true);
                e.Row.Cells["WindowDepth"].Hidden = true;
            }

            // Height and width are filled only for parts that are not main parts and whose face
            // geometry is rectangular; for any other part the cells keep what they held.
            if (!buildingPart.IsMainPart)
            {
                 FaceGeometryEngine.RectangularResult rectangular = buildingPart.Face.FaceGeometryEngine.IsRectangular();
                 if (rectangular.IsRectangular)
                 {
                     e.Row.Cells[HeightKey].Value = rectangular.Height.Value;
                     e.Row.Cells[WidthKey].Value = rectangular.Width.Value;
                 }
            }
            SetCellReadOnly(e.Row.Cells[HeightKey], true);
            SetCellReadOnly(e.Row.Cells[WidthKey], true);
        }

        /// <summary>
        /// Raised while a cell is being edited. The actual construction is recorded first, so the
        /// end of the method can tell whether any branch changed it.
        /// </summary>
        private void GrdListCellChange(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var buildingPart = (BuildingPart) e.Cell.Row.ListObject;
            Construction oldConstruction = buildingPart.GetActualConstruction(_variant);

            switch (cell.Column.Key)
            {
                case "HasBoundaryConditions":
                    // Commits the checkbox to the part. The row can then be filled again, which
                    // unlocks or locks the other-side cell.
                    cell.Row.Update();
                    break;
                case OtherSideKey:
                    // A negative index means nothing is selected, for example while typing, so the
                    // part is left unchanged.
                    if (cell.ValueListResolved.SelectedItemIndex >= 0)
                    {
                        buildingPart.BoundaryConditions.Type =
                            (BoundaryConditionType) cell.ValueListResolved.GetValue(cell.ValueListResolved.SelectedItemIndex);
                        cell.Row.Update();
                    }
                    break;
                case "HasConstruction":
                    // Checked before the row commit. When the part has no own construction yet,
                    // the actual construction is copied into it, so the override starts from the
                    // construction already in use.
                    if (!buildingPart.HasConstruction)
                    {
                        buildingPart.Construction = buildingPart.GetActualConstruction(_variant);
                    }
                    cell.Row.Update();
                    break;
                case ConstructionKey:
                    IValueList valueList = cell.ValueListResolved;
                    // No row commit here: the part's Construction is set directly from the
                    // selected library item, and -1 means no item is selected.
                    if (valueList != null && valueList.SelectedItemIndex != -1)
                    {
                        object selectedValue = valueList.GetValue(valueList.SelectedItemIndex);
                        buildingPart.Construction = (Construction) selectedValue;
                    }
                    break;
                case "IsLoadBearingOverridden":
                    cell.Row.Update();
                    break;
            }

            // Fires the colour request only when the actual construction in the variant has
            // changed, for example after choosing another library item or toggling
            // HasConstruction.
            if (oldConstruction != buildingPart.GetActualConstruction(_variant))
            {
                OnSetConstructionColorForEveryFaceInGeometry();
            }
        }

        private void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs afterSelectChangeEventArgs)
        {
            var selectedBuildingParts = GetSelectedItems().ToList();
            // An empty selection raises nothing, so listeners keep the previous selection.
            if (selectedBuildingParts.Any())
            {
                InvokeBuildingPartsSelected(selectedBuildingParts);
            }
        }

        private void GrdListClickCellButton(object sender, CellEventArgs e)
        {
            ShowBuildingPartsChangeSelectionForm((BuildingPart) e.Cell.Row.ListObject);
        }

        private void GrdListOnKeyDown(object sender, KeyEventArgs e)
        {
            // Only use delete if this isn't in edit mode.
            if (e.KeyCode == Keys.Delete && grdList.ActiveCell == null)
            {
                OnRequestRemoveSelected();
                e.Handled = true;
            }
        }

        private void InvokeBuildingPartsSelected(IList<BuildingPart> buildingParts)
        {
            BuildingPartsSelected?.Invoke(this, new BuildingPartsEventArgs(buildingParts));
        }

        private void AddCouplingLevelAspectsView()
        {
            // Skipped in the designer; _couplingSpecificationAspectsView then stays null and no
            // aspect columns are shown.
            if (!OperationInfoBase.IsInDesignMode)
            {
                CouplingSpecification couplingSpecificationToShow =
                    CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);
                _couplingSpecificationAspectsView = new CouplingSpecificationAspectsComponent(couplingSpecificationToShow, grdList);
                // Registered for disposal before Initialize, so it is disposed with this control
                // even if initialization throws.
                _disposableControls.Add(_couplingSpecificationAspectsView);
                _couplingSpecificationAspectsView.Initialize();
            }
        }

        private void ShowBuildingPartsChangeSelectionForm(BuildingPart buildingPart)
        {
            // The dialog is offered only for envelope parts; for others the pencil click does
            // nothing.
            if (!buildingPart.IsEnvelopePart)
            {
                return;
            }

            var buildingPartsChangeSelectionForm = new BuildingPartsChangeSelectionForm
            {
                NumberBuildingPartsSelected = 1,
                OtherSideData = CreateOtherSideData(buildingPart)
            };
            // Modal, owned by this control. The dialog result is not read, so any change must be
            // made by the dialog through the OtherSideData it receives.
            buildingPartsChangeSelectionForm.ShowDialog(this);
        }

        private OtherSideData CreateOtherSideData(BuildingPart buildingPart)
        {
            // Passes the part's override flag and its BoundaryConditions object to the dialog.
            var result = new OtherSideData
            {
                HasBoundaryConditions = buildingPart.HasBoundaryConditions,
                BoundaryConditions = buildingPart.BoundaryConditions,
            };
            return result;
        }

        protected virtual void OnRequestRemoveSelected()
        {
            // Listeners decide what to remove, typically the items returned by GetSelectedItems.
            RequestRemoveSelected?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSetConstructionColorForEveryFaceInGeometry()
        {
            // Takes no arguments; listeners read the changed construction from their own state.
            RequestSetConstructionColorForEveryFaceInGeometry?.Invoke(this, EventArgs.Empty);
        }
    }
}
