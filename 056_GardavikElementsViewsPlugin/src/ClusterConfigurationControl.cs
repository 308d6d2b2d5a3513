/*
 * Hosts a cluster configuration. Outside the designer, the constructor resolves services from the
 * container and assembles a method provider, a configuration facade and a presenter factory into a
 * ClusterConfigurationPresenter. The single UndoRedoArea it resolves is handed to the table
 * configuration factory, the method provider, the facade and the presenter. SetPayload accepts
 * only payloads whose item has the ClusterConfiguration activation type. It keeps that item as the
 * control's framework item and passes the item's configuration to the presenter.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    public class ClusterConfigurationControl : ClusterControlBase
    {
	    private ClusterConfigurationItem _item;

        public ClusterConfigurationControl()
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                var definitionFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
                var undoRedoArea = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea>();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();

                var clusterDefinitions = ServiceLocator.Container.Resolve<ClusterDefinitionFilter>();
                var flowVisualizationDefinitions = ServiceLocator.Container.Resolve<FlowVisualizationDefinitionFilter>();
                var reportDefinitions = ServiceLocator.Container.Resolve<ReportDefinitionFilter>();
                // The report settings dialog factory is given this control.
                var reportDialogFactory = new ReportSettingsDialogFactory(this);
                var tableDefinitions = ServiceLocator.Container.Resolve<TableDefinitionFilter>();
                var actionDefinitions = ServiceLocator.Container.Resolve<ActionDefinitionFilter>();
                var tableConfigurationFactory = new TableConfigurationFactory(undoRedoArea);

                var methodProvider = new FrameworkItemMethodProvider(clusterDefinitions, flowVisualizationDefinitions, reportDefinitions, reportDialogFactory, tableDefinitions, actionDefinitions,
                    undoRedoArea, projectManager, definitionFilter.Items, tableConfigurationFactory);
                // The facade works on the project version that is current when this control is
                // constructed.
                var configurationFacade = new ClusterConfigurationFacade(projectManager.CurrentProjectVersion, undoRedoArea, definitionFilter.Items, methodProvider);

                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var factory = new ClusterConfiguratorPresenterFactory();

                base.Presenter = new ClusterConfigurationPresenter(this, definitionFilter.Items, configurationFacade, eventAggregator.GetEvent<DefinitionActivatedEvent>(), factory, undoRedoArea);
            }
        }

        protected ClusterConfigurationPresenter Presenter => (ClusterConfigurationPresenter)base.Presenter;

        #region ClusterControlBase Members

        public override ActivationType ActivationType => ActivationType.ClusterConfiguration;

        /// <summary>
        /// Null until SetPayload has run.
        /// </summary>
        public override Elements.PluginHost.IFrameworkItem FrameworkItem => _item;

        #endregion

        #region IModuleControl Members

        public override void SetPayload(IActivationPayload payload)
        {
            // A null payload and an item of another activation type are both rejected with
            // ArgumentOutOfRangeException.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException(nameof(payload));
            }

	        // The item is stored before SetData, which reads its Configuration.
	        _item = (ClusterConfigurationItem)payload.Item;
	        SetData();
        }

        private void SetData()
        {
            Presenter.Configuration = _item.Configuration;
        }

        #endregion
    }
}
