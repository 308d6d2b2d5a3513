/*
 * Drives a 3D column visualization made of four child presenters: data info, color bar, values
 * grid and room geometry. InitView creates the children on the view's sub-views and wires their
 * events. A color scheme change recolors the geometry, values picked in the grid select rooms, and
 * cells picked in the geometry select grid values. SetData pushes one visualization item to all
 * four children and keeps its original item, which NavigateToOriginalItem publishes for
 * activation. InitView has to run before SetData, because the children only exist after it.
 */
using System;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class Column3DVisualizationPresenter : Presenter<IColumn3DVisualizationView>
    {
        private readonly IProjectManager _projectManager;
        private readonly DefinitionActivatedEvent _definitionActivatedEvent;
        private DataInfoPresenter _dataInfoPresenter;
        private DataBarPresenter _dataBarPresenter;
        private DataValuesGridPresenter _dataValuesGridPresenter;
        private DataGeometryPresenter _dataGeometryPresenter;
        /// <summary>
        /// Kept only so NavigateToOriginalItem can publish it; it is set by SetData.
        /// </summary>
        private IFrameworkItem _originalItem;
        /// <summary>
        /// Ensures the event handlers are detached at most once, even if Dispose is called
        /// repeatedly.
        /// </summary>
        private bool _disposed;

        public Column3DVisualizationPresenter(IColumn3DVisualizationView view, IProjectManager projectManager, DefinitionActivatedEvent definitionActivatedEvent)
            : base(view)
        {
            _projectManager = projectManager;
            _definitionActivatedEvent = definitionActivatedEvent;
        }

        public override void InitView()
        {
            _dataInfoPresenter = CreateChild<DataInfoPresenter>(View.DataInfoView, _projectManager);
            _dataInfoPresenter.InitView();

            _dataBarPresenter = CreateChild<DataBarPresenter>(View.DataBarView);
            _dataBarPresenter.InitView();
            _dataBarPresenter.ColorSchemeChanged += DataBarPresenterOnColorSchemeChanged;

            _dataValuesGridPresenter = CreateChild<DataValuesGridPresenter>(View.DataGridView);
            _dataValuesGridPresenter.InitView();
            _dataValuesGridPresenter.ValuesSelected += OnDataValuesSelected;

            _dataGeometryPresenter = CreateChild<DataGeometryPresenter>(View.DataGeometryView, _projectManager.CurrentProjectVersion.Rooms);
            _dataGeometryPresenter.InitView();
            _dataGeometryPresenter.CellsSelected += OnCellsSelected;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // These null checks cover disposal before InitView, when the children were
                    // never created.
                    if (_dataBarPresenter != null)
                    {
                        _dataBarPresenter.ColorSchemeChanged -= DataBarPresenterOnColorSchemeChanged;
                    }
                    if (_dataValuesGridPresenter != null)
                    {
                        _dataValuesGridPresenter.ValuesSelected -= OnDataValuesSelected;
                    }
                    if (_dataGeometryPresenter != null)
                    {
                        _dataGeometryPresenter.CellsSelected -= OnCellsSelected;
                    }
                }

                _disposed = true;
            }

            // The base dispose runs on every call, outside the _disposed guard.
            base.Dispose( disposing );
        }

        private void DataBarPresenterOnColorSchemeChanged(object sender, ColorSchemeEventArgs colorSchemeEventArgs)
        {
            _dataGeometryPresenter.SetColorScheme(colorSchemeEventArgs.ColorScheme);
        }

        private void OnDataValuesSelected(object sender, RoomListEventArgs e)
        {
            _dataGeometryPresenter.SetSelectedRooms(e.Rooms);
        }

        private void OnCellsSelected(object sender, CellListEventArgs e)
        {
            _dataValuesGridPresenter.SelectValues(e.Cells);
        }

        public void SetData(Column3DVisualizationItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The info child receives only the definition, while the other three children take the
            // whole item.
            _originalItem = item.OriginalItem;
            _dataInfoPresenter.SetData(item.Definition);
            _dataBarPresenter.SetData(item);
            _dataValuesGridPresenter.SetData(item);
            _dataGeometryPresenter.SetData(item);
        }

        public void NavigateToOriginalItem()
        {
            _definitionActivatedEvent.Publish(new ActivationPayload(_originalItem));
        }
    }
}
