/*
 * Exposes architectural Construction objects to modules as ConstructionBase by wrapping each one
 * in a ModuleConstruction. Each wrapper gets a DataContainerFacade created by the base provider,
 * which is built with a data definition filter. GetWrappedDataContainer reverses the wrapping.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	internal class ModuleConstructionsProvider : ModuleDataContainersProviderBase<Construction, ConstructionBase>
	{
		public ModuleConstructionsProvider(DataDefinitionFilter dataDefinitionFilter) : base(dataDefinitionFilter)
		{ }

		protected internal override ConstructionBase CreateExposedDataContainer(Construction wrappedDataContainer)
		{
			DataContainerFacade dataContainerFacade = CreateDataContainerFacade(wrappedDataContainer);
			return new ModuleConstruction(wrappedDataContainer, dataContainerFacade);
		}

		public override Construction GetWrappedDataContainer(ConstructionBase exposedDataContainer)
		{
			// This requires a ModuleConstruction that was created by this provider; any other
			// ConstructionBase fails the cast.
			return (Construction)((ModuleConstruction)exposedDataContainer).WrappedDataContainer;
		}
	}
}
