/*
 * Shows a control report by hosting a single replaceable report control that fills the view. The
 * constructor wires a presenter to the current-variant-changed event. SetPayload passes the report
 * definition to that presenter, and the report control arrives through ReportControl. Replacing
 * that control removes and disposes the old one before docking the new one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public class ModuleControlReportUserControl : UserControlBase, IModuleChildControl, IModuleControlReportView
    {
        private Control _reportControl;
        /// <summary>
        /// Guards against doing the disposal work twice when Dispose is called again.
        /// </summary>
        private bool _disposed;
        private PluginHost.ControlReportItem _item;
        private System.ComponentModel.IContainer components;

        public ModuleControlReportUserControl()
        {
            InitializeComponent();
            if (!Common.OperationInfoBase.IsInDesignMode)
            {
                var eventAggregator = Common.ServiceLocator.Container.Resolve<Common.EventAggregator>();
                var changeEvent = eventAggregator.GetEvent<Operations.CurrentVariantChangedEvent>();
                base.Presenter = new ModuleControlReportPresenter(this, changeEvent);
            }
        }

        /// <summary>
        /// There is no setter because the presenter is assigned only in the constructor; it stays
        /// null in design mode.
        /// </summary>
        protected new ModuleControlReportPresenter Presenter { get => (ModuleControlReportPresenter)base.Presenter; }

        /// <summary>
        /// Both accessors tolerate a null presenter: the getter returns null and the setter does
        /// nothing.
        /// </summary>
        public ControlReportDefinitionBase ReportDefinition { get => Presenter?.ReportDefinition; set { if (Presenter != null) { Presenter.ReportDefinition = value; } } }

        public IReportView ReportControl
        {
            get => (IReportView)_reportControl;
            set
            {
                if (_reportControl == value)  // compare the references
                {
                    return;
                }

                var valueAsControl = value as Control;
                // Only Control-derived report views can be hosted; null is allowed and just clears
                // the current control.
                if (value != null && valueAsControl == null)
                {
                    throw new ArgumentException(
                        string.Format(CultureInfo.InvariantCulture, "The value of type [{0}] does not inherit from [{1}].", value.GetType(), typeof(Control)));
                }

                try
                {
                    // The old control is disposed, not just removed, so this view owns every
                    // control assigned to it. The finally block registers whatever the field then
                    // holds, so if unregistering throws, the previous control is added back.
                    UnregisterReportControl(_reportControl);
                    _reportControl = valueAsControl;
                }
                finally
                {
                    RegisterReportControl(_reportControl);
                }
            }
        }

        private void RegisterReportControl(Control reportControl)
        {
            if (reportControl != null)
            {
                Controls.Add(reportControl);
                reportControl.Dock = DockStyle.Fill;
            }
        }

        private void UnregisterReportControl(Control reportControl)
        {
            if (reportControl != null)
            {
                Controls.Remove(reportControl);
                reportControl.Dispose();
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is properly disposed, but CA does not recognize the new C# 6.0 Elvis operator syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Disposes the hosted report control as well, since it belongs to this view.
                    UnregisterReportControl(_reportControl);
                    components?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #region IModuleChildControl Members

        public NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ActivationType ActivationType => NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ActivationType.ControlReport;

        public PluginHost.IFrameworkItem FrameworkItem => _item;

        public void SetPayload(PluginHost.IActivationPayload payload)
        {
            // A null payload or one for another activation type is rejected before the cast to
            // ControlReportItem.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }

            _item = (PluginHost.ControlReportItem)payload.Item;
            SetData();
        }

        public bool IsOutputRelated => true;

        public bool AddToExcel(Infragistics.Documents.Excel.Workbook workbook)
        {
            return false;
        }

        #endregion

        private void SetData()
        {
            // Unlike the ReportDefinition property, this assumes a presenter exists, which holds
            // outside design mode.
            Presenter.ReportDefinition = _item.Definition;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
