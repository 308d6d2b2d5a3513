/*
 * A wizard page that shows the CAD import model's drawing layers in an editable grid. The user
 * marks building layers, enters heights and counts, picks linked layers for room names and for
 * windows and doors, and reorders rows. LoadData binds the grid to the layer list through a
 * BindingSource and refills one value list that both lookup columns share. The grid's
 * InitializeLayout handler then sets up the columns and sorts the rows by sort number. Checkbox
 * clicks update the layer and recompute FormOk, and the up and down menu items reorder the bound
 * list and resort the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.Wizards.Library;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
    public class UctrlWizardStep3FloorLevels : UctrlWizardStepBase
    {
        #region Private fields

        /// <summary>
        /// Guards Dispose so the components and the value list are released only once.
        /// </summary>
        private bool _disposed;
        private IContainer components;
        private IconGridUserControl iconGridLayers;
        /// <summary>
        /// IconGridLayersToolClick casts this DataSource back to IList&lt;AcDrawingLayer&gt;, so
        /// the model's Layers collection must implement that interface.
        /// </summary>
        private readonly BindingSource _bs = new BindingSource();
        /// <summary>
        /// Holds the layer objects themselves as values, with their names as display text, after a
        /// leading null entry.
        /// </summary>
        private readonly BindableValueList _layersValueList = new BindableValueList();
        private HelpProvider helpProvider1;
        #endregion Private fields

        #region Private properties

        /// <summary>
        /// Casts the base class's wizard data object, so this step works only when the wizard
        /// supplies CADImportData.
        /// </summary>
        private CADImportData CadImportData
        {
            get { return (CADImportData)WizardDataObject; }
        }

        #endregion Private properties

        #region Public constructors

        public UctrlWizardStep3FloorLevels()
        {
            InitializeComponent();
            // The keys "up" and "down" must match the cases in IconGridLayersToolClick.
            iconGridLayers.AddPopupMenuItem("up", WizardCADImportFormResources.Up, "Arrow up.ico", "Arrow up.ico");
            iconGridLayers.AddPopupMenuItem("down", WizardCADImportFormResources.Down, "Arrow Down.ico", "Arrow Down.ico");

            iconGridLayers.grdMain.ClickCell += GrdMainClickCell;

            // Starts false and is recomputed only in GrdMainClickCell.
            FormOk = false;
        }

        #endregion Public constructors

        #region Public properties

        public override bool ShowPreview
        {
            get { return false; }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Empty, so this step copies nothing back when the user moves to another step.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }

        public override void LoadData()
        {
            _bs.DataSource = CadImportData.Model.Layers;
            // Binding the grid lets IconGridLayersInitializeLayout configure the columns that the
            // lines below look up by key.
            iconGridLayers.grdMain.SetDataBinding(_bs, "");
            // The null entry comes first so both lookup columns can be set back to no layer. It
            // pairs with NullText and Nullable.Nothing in the layout, so a cleared cell holds
            // null. Back and Next load the step again, so the list is filled anew.
            _layersValueList.ValueListItems.Clear();
            _layersValueList.ValueListItems.Add(new ValueListItem(null, WizardCADImportFormResources.None));
            foreach(AcDrawingLayer layer in CadImportData.Model.Layers)
            {
                _layersValueList.ValueListItems.Add(new ValueListItem(layer, layer.Name));
            }

            // Each lookup column is shown only when the model imports that kind of data.
            iconGridLayers.grdMain.DisplayLayout.Bands[0].Columns[AcDrawingLayer.PropertyNames.LayerWithWindowsAndDoors].Hidden = !CadImportData.Model.ImportSubfaces;
            iconGridLayers.grdMain.DisplayLayout.Bands[0].Columns[AcDrawingLayer.PropertyNames.LayerWithRoomNames].Hidden = !CadImportData.Model.ImportRoomNames;
        }

        #endregion Public methods

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    // The value list is not part of components, so it is disposed here separately.
                    _layersValueList.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion Protected methods

        #region Private methods

        private void IconGridLayersInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            // Clicking a cell goes straight into editing, and the SelectType settings below turn
            // off row, column and cell selection.
            band.Override.CellClickAction = CellClickAction.EditAndSelectText;
            band.Override.AllowGroupBy = DefaultableBoolean.False;
            band.Override.HeaderClickAction = HeaderClickAction.Select;
            band.Override.SelectTypeCol = SelectType.None;
            band.Override.SelectTypeCell = SelectType.None;
            band.Override.SelectTypeCol = SelectType.None;
            band.Override.SelectTypeGroupByRow = SelectType.None;
            band.Override.SelectTypeRow = SelectType.None;

            band.Override.WrapHeaderText = DefaultableBoolean.True;

            ColumnsCollection columns = band.Columns;

            ControlsHelper.ResetColumnSettings();

            ControlsHelper.SetColumn(columns[AcDrawingLayer.PropertyNames.UseAsBuildingLayer],
               WizardCADImportFormResources.UseAsBuildingLayer, 80).Style = ColumnStyle.CheckBox; 
            // The layer name comes from the drawing and cannot be edited here.
            ControlsHelper.SetColumn(columns[AcDrawingLayer.PropertyNames.Name],
                   WizardCADImportFormResources.Name, 250).CellActivation = Activation.NoEdit;
            ControlsHelper.SetColumn(columns[AcDrawingLayer.PropertyNames.LayerHeight],
               WizardCADImportFormResources.LayerHeight, 80);
            ControlsHelper.SetColumn(columns[AcDrawingLayer.PropertyNames.NumberOfBuildingLayers],
               WizardCADImportFormResources.NumberOfBuildingLayers, 80);

            UltraGridColumn layerRooms = ControlsHelper.AddUnboundColumn(band,
                AcDrawingLayer.PropertyNames.LayerWithRoomNames,
                WizardCADImportFormResources.LayerWithNames, 100);
            // Both lookup columns share this list, so any layer, including the row's own layer,
            // can be chosen.
            layerRooms.ValueList = _layersValueList;
            layerRooms.GroupByMode = GroupByMode.Text;
            layerRooms.Style = ColumnStyle.DropDownList;
            layerRooms.NullText = WizardCADImportFormResources.None;
            layerRooms.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;

            UltraGridColumn layerSubfaces = ControlsHelper.AddUnboundColumn(band,
                AcDrawingLayer.PropertyNames.LayerWithWindowsAndDoors,
                WizardCADImportFormResources.LayerWithDoorsWindows, 150);
            layerSubfaces.ValueList = _layersValueList;
            layerSubfaces.GroupByMode = GroupByMode.Text;
            layerSubfaces.Style = ColumnStyle.DropDownList;
            layerSubfaces.NullText = WizardCADImportFormResources.None;
            layerSubfaces.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;

            // Runs after all columns are set up, and ResortGrid then applies the initial row
            // order.
            ControlsHelper.HideColumns(band);
            ResortGrid();
        }

        /// <summary>
        /// Drops any sort the user set and sorts ascending by SortNumber when that column exists,
        /// so rows appear in the layers' stored order.
        /// </summary>
        private void ResortGrid()
        {
            // The layout is null until the grid has one, and then there is nothing to sort.
            if (iconGridLayers.grdMain.DisplayLayout == null)
            {
                return;
            }
            iconGridLayers.grdMain.DisplayLayout.Bands[0].SortedColumns.Clear();
            if (iconGridLayers.grdMain.DisplayLayout.Bands[0].Columns.Exists(AcDrawingLayer.PropertyNames.SortNumber))
            {
                iconGridLayers.grdMain.DisplayLayout.Bands[0].SortedColumns.Add(AcDrawingLayer.PropertyNames.SortNumber, false);
            }
        }

        private void IconGridLayersToolClick(object sender, ToolClickEventArgs e)
        {
            // With no active row there is no layer to move.
            if (iconGridLayers.grdMain.ActiveRow == null)
            {
                return;
            }
            var layers = (System.Collections.Generic.IList<AcDrawingLayer>)_bs.DataSource;
            // The row's bound object is the AcDrawingLayer, used here as an IDomainSortable.
            var layer = (IDomainSortable)iconGridLayers.grdMain.ActiveRow.ListObject;
            switch (e.Tool.Key)
            {
                case "up":
                    SortableGridHelper.MoveRowUp(layers, layer);

                    break;

                case "down":
                    SortableGridHelper.MoveRowDown(layers, layer);
                    break;
            }
            // Re-sorting by SortNumber makes the grid show the order that MoveRowUp or MoveRowDown
            // left.
            ResortGrid();
        }

        /// <summary>
        /// Example: layers A and B are both unchecked, and the user clicks A's checkbox. A's false
        /// becomes true, the loop finds A, and FormOk becomes true. A second click turns A back to
        /// false, the loop finds no checked layer, and FormOk becomes false.
        /// </summary>
        private void GrdMainClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == AcDrawingLayer.PropertyNames.UseAsBuildingLayer)
            {
                // The value is read before the toggle and its inverse is written straight to the
                // layer. The cast expects a non-null bool.
                var currentValue = (bool)e.Cell.Value;
                bool newValue = !currentValue;
                var drawingLayer = e.Cell.Row.ListObject as AcDrawingLayer;

                if (drawingLayer != null)
                {
                    drawingLayer.UseAsBuildingLayer = newValue;
                }
            }
            // Runs on every cell click, not only on clicks in the checkbox column.
            bool hasAChecks = false;
            foreach (AcDrawingLayer layer in CadImportData.Model.Layers)
            {
                if (layer.UseAsBuildingLayer)
                {
                    hasAChecks = true;
                    break;
                }
            }

            FormOk = hasAChecks;
        }
        #endregion Private methods

        #region Designer generated code

        /// <summary>
        /// Applies localized resources and help settings, and wires the grid's ToolClick and
        /// InitializeLayout events to this class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UctrlWizardStep3FloorLevels));
            iconGridLayers = new Gardavik.NuoGui.Views.Library.List.IconGridUserControl();
            helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // iconGridLayers
            // 
            resources.ApplyResources(this.iconGridLayers, "iconGridLayers");
            this.iconGridLayers.Name = "iconGridLayers";
            this.iconGridLayers.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.IconGridLayersToolClick);
            this.iconGridLayers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.IconGridLayersInitializeLayout);
            // 
            // UctrlWizardStep3FloorLevels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iconGridLayers);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep3FloorLevels";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);

        }
        #endregion Designer generated code
    }
}
