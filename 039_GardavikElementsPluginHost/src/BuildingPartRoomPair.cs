/*
 * Holds one building part together with one room as a plain pair of settable properties.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class BuildingPartRoomPair
    {
        public BuildingPartBase BuildingPart { get; set; }
        public RoomBase Room { get; set; }
    }
}
