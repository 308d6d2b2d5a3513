/*
 * Room version of the data container provider. Each Room is exposed as a ModuleRoom that wraps it
 * together with a facade built from the shared definition filter, and the reverse mapping unwraps
 * it by casting back.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Host;

namespace Gardavik.Elements.PluginHost
{
    internal class ModuleRoomsProvider : ModuleDataContainersProviderBase<Room, RoomBase>
    {
        public ModuleRoomsProvider(DataDefinitionFilter dataDefinitionFilter)
            : base(dataDefinitionFilter)
        { }

        protected internal override RoomBase CreateExposedDataContainer(Room wrappedDataContainer)
        {
            DataContainerFacade dataContainerFacade = CreateDataContainerFacade(wrappedDataContainer);
            return new ModuleRoom(wrappedDataContainer, dataContainerFacade);
        }

        public override Room GetWrappedDataContainer(RoomBase exposedDataContainer)
        {
            // Both casts fail for exposed rooms that CreateExposedDataContainer did not create.
            return (Room)((ModuleRoom)exposedDataContainer).WrappedDataContainer;
        }
    }
}
