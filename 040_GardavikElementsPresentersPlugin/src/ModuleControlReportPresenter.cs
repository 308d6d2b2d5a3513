/*
 * Puts a report control built from the assigned report definition into the view, and repopulates
 * it when the current variant changes or the definition is reassigned. Definition may be set
 * before InitView. InitView then creates the control, populates it, marks the view initialized and
 * subscribes to variant changes, in that order. Before initialization and after disposal, the
 * setter only stores the definition.
 */
using System;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Framework;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Class that serves as presenter for the ModuleControlReportView.
    /// </summary>
    public class ModuleControlReportPresenter : Presenter<IModuleControlReportView>
    {
        #region Fields
        private bool _disposed;
        private ControlReportDefinitionBase _reportDefinition;
        private readonly CurrentVariantChangedEvent _currentVariantChangedEvent;
        #endregion

        #region Construction and disposal

        /// <summary>
        /// Constructor.
        /// </summary>
        public ModuleControlReportPresenter(IModuleControlReportView view, CurrentVariantChangedEvent currentVariantChangedEvent)
            : base(view)
        {
            _currentVariantChangedEvent = currentVariantChangedEvent;
        }

        /// <summary>
        /// Releases the unmanaged resources used and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Cleared first, so a later ReportDefinition assignment no longer touches the
                    // view.
                    IsViewInitialized = false;
                    View.ReportControl = null;
                    UnsubscribeFromEventsOfExternalObjects();
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a boolean indicating if <see cref="InitView"/> is already called.
        /// </summary>
        protected bool IsViewInitialized { get; private set; }
        #endregion

        #region IPresenter Members

        /// <inheritdoc />
        public override void InitView()
        {
            ValidateNonDisposedState();
            // The control must exist before it can be populated; with no definition the view holds
            // no control, and populating does nothing.
            ApplyReportDefinitionOnView();
            PopulateReportOnView();
            // Set only after the first population, so the setter works on the view only from here
            // on.
            IsViewInitialized = true;

            SubscribeToEventsOfExternalObjects();
        }
        #endregion

        public ControlReportDefinitionBase ReportDefinition
        {
            get { return _reportDefinition; }
            set
            {
                if (_reportDefinition != value)
                {
                    // A different definition gets a newly created control; the same one keeps its
                    // control.
                    _reportDefinition = value;
                    if (IsViewInitialized)
                    {
                        ApplyReportDefinitionOnView();
                    }
                }

                // Runs even when the same definition is assigned again, so reassigning refreshes
                // the report.
                if (IsViewInitialized)
                {
                    PopulateReportOnView();
                }
            }
        }

        #region External event handling

        private void SubscribeToEventsOfExternalObjects()
        {
            _currentVariantChangedEvent.Subscribe(HandleVariantChangedEvent);
        }

        /// <summary>
        /// The change details are not used; any variant change repopulates the current control.
        /// </summary>
        private void HandleVariantChangedEvent(VariantChange obj)
        {
            PopulateReportOnView();
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // The null check lets a presenter built without the event still be disposed.
            _currentVariantChangedEvent?.Unsubscribe(HandleVariantChangedEvent);
        }

        #endregion


        private void ApplyReportDefinitionOnView()
        {
            if (ReportDefinition != null)
            {
                // Each application creates a fresh control from the definition and replaces the
                // previous one in the view.
                IReportView reportControl = ReportDefinition.CreateControl();
                View.ReportControl = reportControl;
            }
            else
            {
                View.ReportControl = null;
            }
        }

        internal void PopulateReportOnView()
        {
            // Without a control there is nothing to populate.
            View.ReportControl?.Populate();
        }
    }
}
