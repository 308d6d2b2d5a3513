using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Component for managing aspects in a grid.
    /// </summary>
    public class CouplingLevelAspectsComponent : ComponentBase, ICouplingLevelAspectsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CouplingLevelAspectsComponent"/> class.
        /// </summary>
        /// <param name="couplingLevel">The coupling level in which context the aspects should be manageable.</param>
        /// <param name="grid">The grid that contains the coupling level.</param>
        public CouplingLevelAspectsComponent(CouplingLevel couplingLevel, UltraGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

            _grid = grid;
            InitializeComponent();

            // The handler is attached before the presenter is created, so rows initialised while
            // aspect columns are being added are filled. Dispose detaches it, and that matters
            // because the grid can outlive this component.
            grid.InitializeRow += GridOnInitializeRow;

            if (!OperationInfoBase.IsInDesignMode)
            {
                // At run time the component refuses to work without the framework feature. In the
                // designer, no presenter is created and no check is made.
                if (!FeatureSwitch.IsFrameworkEnabled)
                {
                    throw new FeatureNotSupportedException("framework");
                }

                var aspectDefinitionFilter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
                this.Presenter = new CouplingLevelAspectsPresenter(this, couplingLevel, aspectDefinitionFilter.Definitions);
            }
        }

        /// <summary>
        /// Initializes a grid-row.
        /// Called after a row has been initialized.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeRowEventArgs"/> instance containing the event data.</param>
        private void GridOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Re-initialised rows are skipped, so the cell values are set only once per row
            // object.
            if (!e.ReInitialize)
            {
                var row = e.Row;

                // Only data rows of band 0 hold aspect containers. Group-by rows and child-band
                // rows would fail the IAspectContainer cast.
                if (!row.IsGroupByRow && row.Band.Index == 0)
                {
                    // Set the aspects
                    var facade = new AspectContainerFacade((IAspectContainer)row.ListObject, null);
                    foreach (var kvAspectAndColumn in _aspectColumns)
                    {
                        AppliedAspectBase aspect = facade.FindAspect(kvAspectAndColumn.Key);
                        // FindAspect may return null when the object lacks this aspect, and the
                        // cell then shows nothing.
                        row.Cells[kvAspectAndColumn.Value].Value = aspect;
                    }

                    // Save the changes
                    row.Update();
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _grid.InitializeRow -= GridOnInitializeRow;
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    // The flag is set only on a disposing call, so a finalizer call can never mark
                    // the component as disposed.
                    _disposed = true;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds an aspect-type to the grid.
        /// </summary>
        /// <param name="aspectDefinition">The aspect definition.</param>
        public void AddAspectType(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition != null && _grid != null)
            {
                // The column key is the definition's TypeId. Adding the same type twice reuses the
                // existing column, but creates a new pair of controls and a new editor.
                UltraGridColumn column = AddUnboundColumn(
                    _grid.DisplayLayout.Bands[0],
                    aspectDefinition.TypeId.ToString(),
                    typeof(AppliedAspectBase),
                    aspectDefinition.Caption,
                    -1);
                // The indexer overwrites, so the map always points to the latest column for a
                // definition. The earlier editor stays in components.
                _aspectColumns[aspectDefinition] = column;

                // Add aspect control & editor
                var editingControl = new AppliedAspectUserControl { AspectDefinition = aspectDefinition };
                components.Add(editingControl);

                // Separate editing and rendering controls are needed, because the editor draws the
                // cells that are not being edited with the rendering control while the editing
                // control is active.
                var renderingControl = new AppliedAspectUserControl { AspectDefinition = aspectDefinition };
                components.Add(renderingControl);

                var controlEditor =
                    new UltraControlContainerEditor
                    {
                        EditingControl = editingControl,
                        EditingControlPropertyName = "AppliedAspect",
                        RenderingControl = renderingControl,
                        RenderingControlPropertyName = "AppliedAspect",
                        EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick
                    };
                components.Add(controlEditor);

                // Controls and editor are added to components so they are disposed together with
                // this component, unless RemoveAspectType has already released them.
                column.EditorComponent = controlEditor;

                // Fill up the grid
                FillAspectColumn(_grid.Rows, aspectDefinition);
            }
        }

        /// <summary>
        /// Adds an unbound column.
        /// </summary>
        /// <param name="band">The band.</param>
        /// <param name="key">The column key.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="width">The width.</param>
        /// <returns>the added column.</returns>
        private static UltraGridColumn AddUnboundColumn(UltraGridBand band, string key, Type dataType, string caption, int width)
        {
            // An existing column is reused. Its data type is changed only when it is unbound, so a
            // bound column keeps the source's type.
            UltraGridColumn column = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.Add(key);

            if (!column.IsBound)
            {
                column.DataType = dataType;
            }

            column.Header.Caption = caption;

            // A width of 0 or less keeps the grid's default width. AddAspectType passes -1.
            if (width > 0)
            {
                column.Width = width;
            }

            column.AllowRowFiltering = DefaultableBoolean.False;
            return column;
        }

        /// <summary>
        /// Removes an aspect-type of the grid.
        /// </summary>
        /// <param name="aspectDefinition">The aspect definition.</param>
        public void RemoveAspectType(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition != null && _grid != null)
            {
                // This throws KeyNotFoundException for a definition that was never added.
                var column = _aspectColumns[aspectDefinition];
                var editor = (UltraControlContainerEditor)column.EditorComponent;
                var editingControl = editor.EditingControl;
                var renderingControl = editor.RenderingControl;

                // The column is removed from the grid before the editor and controls are disposed,
                // so the grid never draws with a disposed editor.
                _grid.DisplayLayout.Bands[0].Columns.Remove(column);
                _aspectColumns.Remove(aspectDefinition);

                components.Remove(editor);
                editor.Dispose();

                components.Remove(editingControl);
                editingControl.Dispose();

                components.Remove(renderingControl);
                renderingControl.Dispose();
            }
        }

        /// <summary>
        /// Fills the column of a specified aspect-type.
        /// </summary>
        /// <param name="rows">The rows in the grid.</param>
        /// <param name="aspectDefinition">The aspect definition.</param>
        private void FillAspectColumn(IEnumerable<UltraGridRow> rows, AspectDefinitionBase aspectDefinition)
        {
            foreach (UltraGridRow row in rows)
            {
                if (row.IsGroupByRow)
                {
                    // The recursion goes through group-by levels, so that nested grouping still
                    // reaches the data rows.
                    FillAspectColumn(row.ChildBands[0].Rows, aspectDefinition);
                }
                else
                {
                    var facade = new AspectContainerFacade((IAspectContainer)row.ListObject, null);
                    AppliedAspectBase aspect = facade.FindAspect(aspectDefinition);
                    UltraGridColumn column = _aspectColumns[aspectDefinition];
                    row.Cells[column].Value = aspect;

                    // Save the changes
                    row.Update();
                }
            }
        }

        private readonly UltraGrid _grid;
        private readonly Dictionary<AspectDefinitionBase, UltraGridColumn> _aspectColumns = new Dictionary<AspectDefinitionBase, UltraGridColumn>();

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private bool _disposed;
        private IContainer components;
    }
}
