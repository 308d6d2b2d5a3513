/*
 * Builds an OutputTableConfiguratorPresenter from a dialog view and its collaborators, handing
 * each argument unchanged to the presenter's public constructor.
 */
using System.Collections.ObjectModel;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using GroupDefinitionBase = Gardavik.Plugin.Framework.GroupDefinitionBase;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class OutputTableConfiguratorPresenterFactory
	{
		/// <summary>
		/// The group definitions arrive as a read-only observable collection and are kept as an
		/// enumerable, so each later enumeration in the presenter sees the collection's current
		/// contents.
		/// </summary>
		public virtual OutputTableConfiguratorPresenter Create(IOutputTableConfiguratorView configuratorDialog, ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions, UndoRedoArea undoRedoArea, IAssociationCollection<TableConfiguration> tableConfigurations, MemberDefinitionFilter memberDefinitionFilter, ReadOnlyObservableCollection<IFrameworkItem> items, DefinitionActivatedEvent definitionActivatedEvent)
		{
			return new OutputTableConfiguratorPresenter(configuratorDialog, groupDefinitions, undoRedoArea, tableConfigurations, memberDefinitionFilter, items, definitionActivatedEvent);
		}
	}
}
