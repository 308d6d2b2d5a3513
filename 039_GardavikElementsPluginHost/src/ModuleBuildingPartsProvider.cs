/*
 * Maps host building parts to plugin-facing ModuleBuildingPart wrappers and back. Its data
 * definition filter is passed to the base provider, whose CreateDataContainerFacade supplies each
 * wrapper's facade.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using PluginLayer = Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	internal class ModuleBuildingPartsProvider : ModuleDataContainersProviderBase<BuildingPart, PluginLayer.BuildingPartBase>
	{
		public ModuleBuildingPartsProvider(DataDefinitionFilter dataDefinitionFilter)
			: base(dataDefinitionFilter)
		{
		}

		/// <summary>
		/// Each call builds a new facade and a new wrapper for the given part.
		/// </summary>
		protected internal override PluginLayer.BuildingPartBase CreateExposedDataContainer(BuildingPart wrappedDataContainer)
		{
			DataContainerFacade dataContainerFacade = CreateDataContainerFacade(wrappedDataContainer);
			return new ModuleBuildingPart(wrappedDataContainer, dataContainerFacade);
		}

		/// <summary>
		/// Inverse mapping; it throws InvalidCastException for any BuildingPartBase that is not a
		/// ModuleBuildingPart.
		/// </summary>
		public override BuildingPart GetWrappedDataContainer(PluginLayer.BuildingPartBase exposedDataContainer)
		{
			return (BuildingPart) ((ModuleBuildingPart) exposedDataContainer).WrappedDataContainer;
		}
	}
}
