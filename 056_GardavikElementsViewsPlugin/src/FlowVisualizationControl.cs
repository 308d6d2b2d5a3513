/*
 * Hosts an OgreCAD panel that draws flow arrows over geometry parts for a flow-visualization item.
 * The item arrives through SetPayload, which hands its definition to the presenter. The presenter
 * later calls SetFlowInformation and SetFlows, whose work reaches the panel through InvokeSafely.
 * Flow data is converted from the domain FlowData and FlowType into OgreCAD FlowSpec and FlowType
 * values before being passed to the panel's presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using OgreCAD;
using OgreCAD.ClrTypes;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using FlowType = Gardavik.ComponentModel.DataAnnotations.FlowType;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class FlowVisualizationControl : UserControlBase, IFlowVisualizationView, IModuleChildControl
    {
        private OgreCadPanel _ogreCadPanel;
        private FlowVisualizationItem _item;

        public FlowVisualizationControl()
        {
            InitializeComponent();

            // In design mode no services are resolved and no panel is created, so _ogreCadPanel
            // stays null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var currentVariantChangedEvent = ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<CurrentVariantChangedEvent>();

                // The presenter gets the project version current at construction time plus the
                // variant-changed event.
                base.Presenter = new FlowVisualizationPresenter(this, projectManager.CurrentProjectVersion, currentVariantChangedEvent);

                AddOgreCadPanel();
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the base property with a typed view of the same object, so the cast fails if
        /// base.Presenter holds another type.
        /// </summary>
        protected new FlowVisualizationPresenter Presenter { get { return (FlowVisualizationPresenter)base.Presenter; } }

        public void SetFlowInformation(Guid definitionId, string description)
        {
            this.InvokeSafely(x => SetFlowInformationImpl(definitionId, description));
        }

        private void SetFlowInformationImpl(Guid definitionId, string description)
        {
            _ogreCadPanel.SetImageInformation(definitionId, description);
        }

        public void SetFlows(ILookup<GeometryPart, FlowData> flowDataLookup)
        {
            this.InvokeSafely(x => SetFlowsImpl(flowDataLookup));
        }

        private void SetFlowsImpl(ILookup<GeometryPart, FlowData> flowDataLookup)
        {
            // A panel whose Init produced no presenter cannot show flows, so the call is dropped.
            if (_ogreCadPanel.Presenter == null)
            {
                return;
            }
            // Old flows are cleared first so parts missing from the new lookup lose their arrows.
            _ogreCadPanel.Presenter.ClearFlowData(_ogreCadPanel.OgreContentPanel.Handle);
            // Each lookup group becomes one dictionary entry; lookup keys are distinct, so
            // ToDictionary sees no duplicates. For example, a part with three FlowData items maps
            // to an array of three FlowSpec values in the same order. An empty lookup yields an
            // empty dictionary after the clear.
            IDictionary<GeometryPart, FlowSpec[]> dictionary = flowDataLookup
                .ToDictionary(x => x.Key, x => x.ToArray())
                .ToDictionary(flow => flow.Key, flow => flow.Value
                    .Select(item => new FlowSpec(GetClrFlowType(item), item.Color, item.Caption,item.Unit, item.Value))
                    .ToArray());

            _ogreCadPanel.Presenter.SetFlowData(_ogreCadPanel.OgreContentPanel.Handle, dictionary);
        }

        /// <summary>
        /// Maps each of the seven domain flow types to the OgreCAD value of the same name; any
        /// other value throws InvalidOperationException with the value in the message.
        /// </summary>
        private static OgreCAD.ClrTypes.FlowType GetClrFlowType(FlowData item)
        {
            switch (item.FlowType)
            {
                case FlowType.UnidirectionalSource:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSource;
                case FlowType.UnidirectionalSink:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSink;
                case FlowType.Bidirectional:
                    return OgreCAD.ClrTypes.FlowType.Bidirectional;
                case FlowType.UnidirectionalSourceWithBeginAccent:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSourceWithBeginAccent;
                case FlowType.UnidirectionalSourceWithEndAccent:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSourceWithEndAccent;
                case FlowType.UnidirectionalSinkWithBeginAccent:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSinkWithBeginAccent;
                case FlowType.UnidirectionalSinkWithEndAccent:
                    return OgreCAD.ClrTypes.FlowType.UnidirectionalSinkWithEndAccent;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, item.FlowType));
            }
        }

        private void AddOgreCadPanel()
        {
            _ogreCadPanel = new OgreCadPanel();
            // Init runs before the toolbar, shortcut and presenter settings, which act on the
            // initialized panel.
            _ogreCadPanel.Init();
            _ogreCadPanel.SetViewOnlyToolbars();
            _ogreCadPanel.AllowShortcutKeys = false;
            if (_ogreCadPanel.Presenter != null)
            {
                // These settings are applied only when Init produced a presenter; otherwise the
                // panel is added unconfigured.
                _ogreCadPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.FlowEditModeType;
                _ogreCadPanel.Presenter.SetResultType(_ogreCadPanel.OgreContentPanel.Handle, null, DisplayParameterType.Elasticity);
            }

            Controls.Add(_ogreCadPanel);
        }

        #region Implementation of IModuleChildControl

        public ActivationType ActivationType { get { return ActivationType.FlowVisualization; } }
        public IFrameworkItem FrameworkItem { get { return _item; } }
        public void SetPayload(IActivationPayload payload)
        {
            // A null payload or one for another activation type throws
            // ArgumentOutOfRangeException, leaving _item unchanged.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }
            _item = (FlowVisualizationItem)payload.Item;
            // SetData reads _item, so it must follow the assignment.
            SetData();
        }

        public bool IsOutputRelated { get { return true; } }

        /// <summary>
        /// Returns false without touching the workbook.
        /// </summary>
        public bool AddToExcel(Workbook workbook)
        {
            return false;
        }

        private void SetData()
        {
            Presenter.Definition = _item.Definition;
        }

        #endregion
    }
}
