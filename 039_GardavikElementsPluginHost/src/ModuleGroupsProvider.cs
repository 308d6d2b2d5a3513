/*
 * Exposes project groups to modules by wrapping each Group in a ModuleGroup, which is built with a
 * data container facade and the host's group factory, and unwraps them again through casts.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	internal class ModuleGroupsProvider : ModuleDataContainersProviderBase<Group, GroupBase>
	{
		private readonly ModuleHostContentProvider _hostContentProvider;

		public ModuleGroupsProvider(ModuleHostContentProvider hostContentProvider, DataDefinitionFilter dataDefinitionFilter)
			: base(dataDefinitionFilter)
		{
			_hostContentProvider = hostContentProvider;
		}

		protected internal override GroupBase CreateExposedDataContainer(Group wrappedDataContainer)
		{
			DataContainerFacade dataContainerFacade = CreateDataContainerFacade(wrappedDataContainer);
			GroupFactoryExtended groupFactory = _hostContentProvider.GroupFactory;
			return new ModuleGroup(wrappedDataContainer, groupFactory, dataContainerFacade);
		}

		public override Group GetWrappedDataContainer(GroupBase exposedDataContainer)
		{
			// Throws InvalidCastException when the exposed container is not a ModuleGroup or does
			// not wrap a Group.
			return (Group)((ModuleGroup)exposedDataContainer).WrappedDataContainer;
		}
	}
}
