/*
 * Adds one unbound column per aspect definition to band 0 of an UltraGrid whose rows are data
 * containers; each cell holds an AppliedAspectWrapper of that container's applied aspect. A
 * CouplingSpecificationAspectsPresenter, created outside design mode, calls AddAspectType and
 * RemoveAspectType. _aspectColumns maps each definition to its column and is iterated both by the
 * InitializeRow handler for new rows and by FillAspectColumn for existing ones. Cells are edited
 * and drawn through an UltraControlContainerEditor hosting two AppliedAspectUserControl instances
 * per column, and these are disposed together with the column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
    public class CouplingSpecificationAspectsComponent : ComponentBase, ICouplingSpecificationAspectsView
    {
        private readonly UltraGrid _grid;
        /// <summary>
        /// Maps each added aspect definition to its grid column; new rows receive a value for every
        /// entry, and RemoveAspectType deletes the entry before removing the column.
        /// </summary>
        private readonly Dictionary<Gardavik.Plugin.Framework.AspectDefinitionBase, UltraGridColumn> _aspectColumns = new Dictionary<Gardavik.Plugin.Framework.AspectDefinitionBase, UltraGridColumn>();
        private bool _disposed;
        private IContainer components;

        /// <summary>
        /// Chains to the grid constructor first, so the grid is checked and hooked before the
        /// presenter is created.
        /// </summary>
        public CouplingSpecificationAspectsComponent(Gardavik.Plugin.Framework.CouplingSpecification couplingSpecification, UltraGrid grid)
            : this(grid)
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                var aspectDefinitionFilter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
                base.Presenter = new CouplingSpecificationAspectsPresenter(this, couplingSpecification, aspectDefinitionFilter.Definitions);
            }
        }

        protected CouplingSpecificationAspectsComponent(UltraGrid grid)
        {
            _grid = grid ?? throw new ArgumentNullException(nameof(grid));
            InitializeComponent();
            grid.InitializeRow += GridOnInitializeRow;
        }

        /// <summary>
        /// Leaves _grid null; AddAspectType and RemoveAspectType then do nothing, and Dispose skips
        /// the grid.
        /// </summary>
        internal CouplingSpecificationAspectsComponent()
        {
        }

        protected CouplingSpecificationAspectsPresenter Presenter
        {
            get
            {
                return (CouplingSpecificationAspectsPresenter)base.Presenter;
            }
        }

        /// <summary>
        /// The value lives on the presenter, not on this component, so reading or writing it goes
        /// through Presenter.
        /// </summary>
        internal CouplingSpecification CouplingSpecification
        {
            get
            {
                return Presenter.CouplingSpecification;
            }
            set
            {
                Presenter.CouplingSpecification = value;
            }
        }

        private void GridOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Reinitialized rows are skipped, so cell values are built once per row, when it is
            // first initialized.
            if (!e.ReInitialize)
            {
                var row = e.Row;
                // Only data rows of band 0 are filled. Group-by rows and child-band rows are skipped.
                if (!row.IsGroupByRow && row.Band.Index == 0)
                {
                    // The cast requires each band 0 data row's ListObject to be an IDataContainer
                    // and throws otherwise.
                    var dataContainer = (IDataContainer)(row.ListObject);
                    var dataContainerFacade = new DataContainerFacade(dataContainer, null);
                    foreach (var keyValuePair in _aspectColumns)
                    {
                        var appliedAspect = (AppliedAspectBase)(dataContainerFacade.GetAppliedData(keyValuePair.Key));
                        row.Cells[keyValuePair.Value].Value = new Elements.Presenters.Plugin.AppliedAspectWrapper(appliedAspect, dataContainer);
                    }
                    // Commits the cell values set above for this row.
                    row.Update();
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed, but code analysis does not recognize the new ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_grid != null)
                    {
                        _grid.InitializeRow -= GridOnInitializeRow;
                    }
                    components?.Dispose();
                    _disposed = true;
                }
            }
            base.Dispose(disposing);
        }


        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: the created controls are added to a grid and are disposed when the grid is disposed or when RemoveAspectType is called.")]
        public void AddAspectType(Gardavik.Plugin.Framework.AspectDefinitionBase aspectDefinition)
        {
            if ((aspectDefinition != null) && (_grid != null))
            {
                // Width -1 keeps the column's default width; FillAspectColumn auto-sizes the
                // column afterwards.
                var column = AddUnboundColumn(_grid.DisplayLayout.Bands[0], aspectDefinition.TypeId.ToString(), typeof(AppliedAspectWrapper), aspectDefinition.Caption, -1);
                // Indexer assignment replaces the entry for a definition added twice, and
                // AddUnboundColumn returns the existing column for the same key.
                _aspectColumns[aspectDefinition] = column;

                // Two separate controls are used, one hosting cell editing and one drawing cells
                // not in edit mode; both exchange the value through the property named
                // AppliedAspectWrapper.
                var editingControl = new AppliedAspectUserControl(true) { AspectDefinition = aspectDefinition, Dock = DockStyle.Fill };
                var renderingControl = new AppliedAspectUserControl(false) { AspectDefinition = aspectDefinition, Dock = DockStyle.Fill };
                var editor = new UltraControlContainerEditor
                {
                    EnterEditModeMouseBehavior = Infragistics.Win.UltraWinEditors.EnterEditModeMouseBehavior.EnterEditMode,
                    EditingControl = editingControl,
                    EditingControlPropertyName = nameof(Gardavik.Elements.Presenters.Plugin.AppliedAspectWrapper),
                    ApplyOwnerAppearanceToEditingControl = false,
                    RenderingControl = renderingControl,
                    RenderingControlPropertyName = nameof(Gardavik.Elements.Presenters.Plugin.AppliedAspectWrapper),
                    ApplyOwnerAppearanceToRenderingControl = false
                };
                column.EditorComponent = editor;
                column.GroupByEvaluator = new AppliedAspectGroupByEvaluator();

                // Rows already in the grid got no value from InitializeRow for this column, so the
                // column is filled here.
                FillAspectColumn(_grid.Rows, aspectDefinition);
            }
        }

        public void RemoveAspectType(Gardavik.Plugin.Framework.AspectDefinitionBase aspectDefinition)
        {
            if ((aspectDefinition != null) && (_grid != null) && (_aspectColumns.ContainsKey(aspectDefinition)))
            {
                var column = _aspectColumns[aspectDefinition];
                // The cast expects the editor that AddAspectType set on the column.
                var editor = (UltraControlContainerEditor)(column.EditorComponent);

                // The hosted controls are read before the editor is disposed, so each can still be
                // disposed after it.
                var editingControl = editor.EditingControl;
                var renderingControl = editor.RenderingControl;

                _aspectColumns.Remove(aspectDefinition);

                _grid.DisplayLayout.Bands[0].Columns.Remove(column);
                editor.Dispose();
                editingControl.Dispose();
                renderingControl.Dispose();
            }
        }

        private static UltraGridColumn AddUnboundColumn(UltraGridBand band, string key, Type dataType, string caption, int width)
        {
            // Reuses a column already present under the key. Its DataType is set only when the
            // column is unbound, since a bound column's type comes from the data source.
            UltraGridColumn column = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.Add(key);
            if (!column.IsBound)
            {
                column.DataType = dataType;
            }
            column.Header.Caption = caption;
            // Only positive widths are applied; AddAspectType passes -1, which leaves the width
            // unchanged.
            if (width > 0)
            {
                column.Width = width;
            }
            return column;
        }

        /// <summary>
        /// Group-by rows hold no container, so the method recurses into their first child band
        /// until it reaches data rows. The auto-resize at the end runs once per call, nested calls
        /// included.
        /// </summary>
        private void FillAspectColumn(IEnumerable<UltraGridRow> rows, Gardavik.Plugin.Framework.AspectDefinitionBase aspectDefinition)
        {
            var column = _aspectColumns[aspectDefinition];

            foreach (var row in rows)
            {
                if (row.IsGroupByRow)
                {
                    FillAspectColumn(row.ChildBands[0].Rows, aspectDefinition);
                }
                else
                {
                    var dataContainer = (IDataContainer)(row.ListObject);
                    var appliedAspect = (AppliedAspectBase)(new DataContainerFacade(dataContainer, null).GetAppliedData(aspectDefinition));
                    row.Cells[column].Value = new Elements.Presenters.Plugin.AppliedAspectWrapper(appliedAspect, dataContainer);
                    row.Update();
                }
            }
            column.PerformAutoResize();   // The rendering control can be larger than the default width of the column.
        }

        /// <summary>
        /// Returns a new array, so callers cannot change the map through it.
        /// </summary>
        public UltraGridColumn[] GetAspectColumns()
        {
            return _aspectColumns.Values.ToArray();
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
