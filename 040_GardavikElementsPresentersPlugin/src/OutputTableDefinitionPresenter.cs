/*
 * Binds OutputTableDefinitionPresenterBase to MemberDefinition and DataDefinitionBase as its type
 * arguments. It forwards every constructor dependency to that base and adds no behaviour of its
 * own, so all view handling, configuration and undo support come from the base class.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class OutputTableDefinitionPresenter :
        OutputTableDefinitionPresenterBase<MemberDefinition, DataDefinitionBase>
    {
        /// <summary>
        /// Takes a general DataTypeFactory, whereas the editable table presenter needs
        /// DataTypeFactoryForSingleDataDefinition. It does no work of its own after the base
        /// constructor.
        /// </summary>
        public OutputTableDefinitionPresenter(
            [NotNullAttribute] IOutputTableView view,
            [NotNullAttribute] DataTypeFactory outputTypeFactory,
            [NotNullAttribute] MemberDefinitionFilter memberDefinitionFilter,
            [NotNullAttribute] ProjectVersion projectVersion,
            [NotNullAttribute, ItemNotNull]
            ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
            [NotNullAttribute]
            OutputTableConfiguratorPresenterFactory configuratorPresenterFactory,
            [NotNull] UndoRedoArea undoRedoArea,
            [NotNull, ItemNotNull] ReadOnlyObservableCollection<IFrameworkItem> items,
            [NotNull] EventAggregator eventAggregator,
            [NotNull] UserSettings userSettings,
            [NotNull] TableConfigurationFactory tableConfigurationFactory)
            : base(
                view,
                outputTypeFactory,
                memberDefinitionFilter,
                projectVersion,
                groupDefinitions,
                configuratorPresenterFactory,
                memberDefinitionFilter,
                undoRedoArea,
                items,
                eventAggregator,
                userSettings,
                tableConfigurationFactory)
        {
        }
    }
}
