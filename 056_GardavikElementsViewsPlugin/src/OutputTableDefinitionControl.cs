/*
 * Hosts an output table view for member definitions and wires it to an
 * OutputTableDefinitionPresenter built in the constructor. The services are resolved the same way
 * as for the editable table view, but the presenter is given a general DataTypeFactory.
 * CreateTableGridControl is not overridden here, so the grid comes from the base class.
 */
using System.Diagnostics.CodeAnalysis;

using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// <para>Concrete implementation of a <see cref="IOutputTableView"/> view.</para>
    /// </summary>
    public class OutputTableDefinitionControl : OutputTableDefinitionControlBase<MemberDefinition, DataDefinitionBase>
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="OutputTableDefinitionControl"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The presenter is disposed automatically if the view is disposed.")]
        public OutputTableDefinitionControl()
        {
            // In design mode the constructor stops before any service resolution, and Presenter is
            // left unset.
            if (OperationInfoBase.IsInDesignMode) return;

            MemberDefinitionFilter memberFilter = ServiceLocator.Container.Resolve<MemberDefinitionFilter>();
            IGroupDefinitionFilter groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
            DataDefinitionFilter dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
            SourceToTargetConverter sourceToTargetConverter = new SourceToTargetConverter();
            // DataTypeFactory takes the same four arguments as the single-definition factory in
            // the editable view, but it is the general variant.
            DataTypeFactory dataTypeFactory = new DataTypeFactory(memberFilter, groupDefinitionFilter.Definitions, dataDefinitionFilter, sourceToTargetConverter);
            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            OutputTableConfiguratorPresenterFactory outputTableConfiguratorPresenterFactory = new OutputTableConfiguratorPresenterFactory();
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            FrameworkItemFilter frameworkItemFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
            var userSettings = ServiceLocator.Container.Resolve<Gardavik.Elements.Config.UserSettings>();
            TableConfigurationFactory tableConfigurationFactory = new TableConfigurationFactory(undoRedoArea);
            // Unlike the editable presenter, this one receives memberFilter but not
            // dataDefinitionFilter; undoRedoArea is shared with tableConfigurationFactory.
            Presenter = new OutputTableDefinitionPresenter(this, dataTypeFactory, memberFilter, projectManager.CurrentProjectVersion, groupDefinitionFilter.Definitions, 
                outputTableConfiguratorPresenterFactory, undoRedoArea, frameworkItemFilter.Items, eventAggregator, userSettings, tableConfigurationFactory);
        }
    }
}
