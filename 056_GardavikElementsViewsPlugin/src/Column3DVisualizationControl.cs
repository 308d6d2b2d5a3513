/*
 * Builds its layout in code and, outside the designer, a presenter that drives the four sub-views
 * exposed through the view interface. The payload item may arrive before or after the control
 * loads. SetPayload and OnLoad together make SetData run only once the control has loaded, and
 * only with a Column3DVisualization item.
 */
using System;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Shows one column of an output table on the building: its description, the colour bar, the
    /// values per room and the coloured geometry. Back returns to the table it came from.
    /// </summary>
    public class Column3DVisualizationControl : UserControlBase, IColumn3DVisualizationView, IModuleChildControl
    {
        private readonly InfoControl _infoControl = new InfoControl { Dock = DockStyle.Top };
        private readonly DataBarPanel _dataBarPanel = new DataBarPanel { Dock = DockStyle.Top };
        private readonly ValuesGridControl _valuesGridControl = new ValuesGridControl { Dock = DockStyle.Fill };
        private readonly DataGeometryControl _geometryControl = new DataGeometryControl { Dock = DockStyle.Fill };
        private readonly LinkLabel _backLinkLabel = new LinkLabel { Dock = DockStyle.Top, Text = Resources.Back };
        private Column3DVisualizationItem _item;
        private bool _loaded;

        public Column3DVisualizationControl()
        {
            // Docking is laid out from the last-added control back to the first. So the back link
            // sits on top, then the info, then the data bar, and the split container, added first,
            // fills what is left.
            var splitContainer = new SplitContainer { Dock = DockStyle.Fill };
            // With the default vertical split, the values grid is on the left and the geometry on
            // the right.
            splitContainer.Panel1.Controls.Add(_valuesGridControl);
            splitContainer.Panel2.Controls.Add(_geometryControl);
            Controls.Add(splitContainer);
            Controls.Add(_dataBarPanel);
            Controls.Add(_infoControl);
            Controls.Add(_backLinkLabel);
            // Presenter is read at click time, after the constructor has created it.
            _backLinkLabel.LinkClicked += (sender, e) => Presenter.NavigateToOriginalItem();

            // In the designer no presenter is made, so Presenter stays null; OnLoad checks for
            // that.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var definitionActivatedEvent = ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<DefinitionActivatedEvent>();
                base.Presenter = new Column3DVisualizationPresenter(this, projectManager, definitionActivatedEvent);
            }
        }

        protected new Column3DVisualizationPresenter Presenter { get { return (Column3DVisualizationPresenter)base.Presenter; } }

        public IInfoView DataInfoView { get { return _infoControl; } }

        public IDataBarView DataBarView { get { return _dataBarPanel; } }

        public IValuesGridView DataGridView { get { return _valuesGridControl; } }

        public IGeometryView DataGeometryView { get { return _geometryControl; } }

        /// <summary>
        /// SetPayload accepts only payloads whose item reports this same type.
        /// </summary>
        public ActivationType ActivationType { get { return ActivationType.Column3DVisualization; } }

        public IFrameworkItem FrameworkItem { get { return _item; } }

        public bool IsOutputRelated { get { return true; } }

        public void SetPayload(IActivationPayload payload)
        {
            // A null payload and an item of another type both give ArgumentOutOfRangeException.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }
            _item = (Column3DVisualizationItem)payload.Item;
            // The child presenters exist once the view has loaded; an earlier payload is shown then.
            if (_loaded)
            {
                Presenter.SetData(_item);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This is set after base.OnLoad. If a Load handler calls SetPayload, SetData is
            // skipped there and done just below, so it still runs once.
            _loaded = true;
            if (_item != null && Presenter != null)
            {
                Presenter.SetData(_item);
            }
        }

        public bool AddToExcel(Workbook workbook)
        {
            return false;
        }
    }
}
