/*
 * Shows one AppliedAspectDataControl per aspect definition inside a flow layout control. Each
 * control is filled with the applied aspect of the data container currently selected in a binding
 * source. An AspectListPresenter, created only outside design mode, calls AddAspect and
 * RemoveAspect to manage the list. When the binding source's current item changes, it becomes the
 * data container, and a container whose coupling does not match is rejected. Every control is then
 * refreshed: its applied data is fetched through a DataContainerFacade and checked by the
 * presenter before the control receives it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Elements.PluginHost;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;
using AspectDefinitionBase = Gardavik.Plugin.Framework.AspectDefinitionBase;
using Gardavik.WinForms.Control;
using Infragistics.Win;
using Infragistics.Shared;

namespace Gardavik.Elements.Views.Plugin
{
    public class AspectFlowLayoutComponent : ComponentBase, IAspectListView
    {
        private readonly BindingSource _dataContainerDataSource;
        private readonly UserControl _flowLayoutControl;
        private readonly CouplingSpecification _couplingSpecification;
        /// <summary>
        /// Lets controls for template aspect definitions accept custom data; controls for
        /// non-template definitions allow custom data regardless (see AddAspect).
        /// </summary>
        private readonly bool _allowCustomData;

        private IDataContainer _dataContainer;
        private bool _disposed;

        /// <summary>
        /// Width given to each control created in AddAspect; changing it later does not resize
        /// controls that were already added.
        /// </summary>
        public int Width { get; set; }

        public AspectFlowLayoutComponent(BindingSource dataContainerDataSource, UserControl flowLayoutControl, CouplingSpecification couplingSpecification, bool allowCustomData)
        {
            _dataContainerDataSource = dataContainerDataSource;
            _flowLayoutControl = flowLayoutControl;
            _couplingSpecification = couplingSpecification;
            _allowCustomData = allowCustomData;

            if (!OperationInfoBase.IsInDesignMode)
            {
                var aspectDefinitionFilter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
                base.Presenter = new AspectListPresenter(this, aspectDefinitionFilter.Definitions, couplingSpecification, allowCustomData);
            }

            // The subscription happens in design mode too, so Dispose detaches it in every mode.
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only on explicit disposal is the handler detached from the binding source;
                    // while attached, the source's event holds a reference to this component.
                    UnsubscribeFromExternalEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        protected IDataContainer DataContainer
        {
            get
            {
                return _dataContainer;
            }
            set
            {
                // Check coupling level of the specified data container to coupling level relevant to this control.
                if ((value != null) && (!HasMatchingCouplingSpecification(value, _couplingSpecification)))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.CouplingLevelMismatchExeptionFormat, value.Name));
                }
                // A null value skips the coupling check, and
                // TryShowAspectInAppliedAspectDataControl then leaves every control unchanged.
                _dataContainer = value;
            }
        }

        /// <summary>
        /// A Group matches only when the specification yields a group definition whose TypeId
        /// equals the group's DefinitionId. Any other container matches when its ContainerLevel,
        /// mapped to a coupling level, equals the specification's level. Example: a Group whose
        /// DefinitionId differs from the group definition's TypeId is rejected even if the levels
        /// agree.
        /// </summary>
        private static bool HasMatchingCouplingSpecification(IDataContainer value, CouplingSpecification couplingSpecification)
        {
            Group group = value as Group;
            if (group != null)
            {
                GroupDefinitionBase groupDefinitionBase;
                return couplingSpecification.TryGetGroupDefinition(out groupDefinitionBase) && (groupDefinitionBase.TypeId == group.DefinitionId);
            }
            return value.ContainerLevel.ToCouplingLevel() == couplingSpecification.CouplingLevel;
        }

        protected AspectListPresenter Presenter
        {
            get
            {
                return (AspectListPresenter)base.Presenter;
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The AppliedAspectDataControl is disposable and passed it's ownership to the controls-collection of flowLayoutControl.")]
        public void AddAspect(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(aspectDefinition));
            }

            // AllowCustomData is true for every non-template definition, but for a template only
            // when the component allows custom data. Example: a template with allowCustomData
            // false gives false, while a non-template gives true either way.
            var appliedAspectDataControl = new AppliedAspectDataControl
            {
                AspectDefinition = aspectDefinition,
                AllowCustomData = !aspectDefinition.IsTemplate || _allowCustomData,
                Width = Width
            };
            // The control joins the layout before its data is set. With no data container yet, it
            // stays empty until the next CurrentChanged.
            _flowLayoutControl.Controls.Add(appliedAspectDataControl);
            TryShowAspectInAppliedAspectDataControl(appliedAspectDataControl);
        }

        public void RemoveAspect(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(aspectDefinition));
            }

            // Removes the control whose Name equals the TypeId's string form; if no control has
            // that name, nothing is removed.
            _flowLayoutControl.Controls.RemoveByKey(aspectDefinition.TypeId.ToString());
        }

        private void SubscribeToExternalEvents()
        {
            if (_dataContainerDataSource != null)
            {
                _dataContainerDataSource.CurrentChanged += DataContainerDataSourceOnCurrentChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_dataContainerDataSource != null)
            {
                _dataContainerDataSource.CurrentChanged -= DataContainerDataSourceOnCurrentChanged;
            }
        }

        /// <summary>
        /// A current item that is not an IDataContainer becomes null. A mismatched container makes
        /// the setter throw here, before any control is refreshed.
        /// </summary>
        private void DataContainerDataSourceOnCurrentChanged(object sender, EventArgs e)
        {
            // Set current data container to current value of the data source.
            DataContainer = _dataContainerDataSource.Current as IDataContainer;

            // When the data container is changed, the AppliedAspectDataControls need new values for DataContainer and AppliedAspect.
            TryShowAspectsInAppliedAspectDataControls();
        }

        private void TryShowAspectsInAppliedAspectDataControls()
        {
            foreach (var appliedAspectDataControl in _flowLayoutControl.Controls.OfType<AppliedAspectDataControl>())
            {
                TryShowAspectInAppliedAspectDataControl(appliedAspectDataControl);
            }
        }

        private void TryShowAspectInAppliedAspectDataControl(AppliedAspectDataControl appliedAspectDataControl)
        {
            // Without a data container, or for a control lacking a definition, nothing is shown
            // and the control keeps its previous AppliedAspect.
            if ((_dataContainer != null) && (appliedAspectDataControl != null))
            {
                AspectDefinitionBase aspectDefinition = appliedAspectDataControl.AspectDefinition;
                if (aspectDefinition != null)
                {
                    ShowAspectInAppliedAspectDataControl(aspectDefinition, appliedAspectDataControl);
                }
            }
        }

        private void ShowAspectInAppliedAspectDataControl(AspectDefinitionBase aspectDefinition, AppliedAspectDataControl appliedAspectDataControl)
        {
            // The facade result is cast to AppliedAspectBase and passed through the presenter's
            // check before the control receives it, so the control gets the adjusted object.
            AppliedAspectBase appliedAspect = (AppliedAspectBase)(new DataContainerFacade(DataContainer, null).GetAppliedData(aspectDefinition));
            Presenter.CheckAndAdjustAppliedAspect(appliedAspect);
            appliedAspectDataControl.AppliedAspect = appliedAspect;
        }
    }
}
