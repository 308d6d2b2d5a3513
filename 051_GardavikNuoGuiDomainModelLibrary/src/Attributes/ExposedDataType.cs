using System;

namespace Gardavik.NuoGui.DomainModel.Library.Attributes
{
    /// <summary>
    /// Bit flags; a new data set needs the next power of two and must be added to All, otherwise
    /// relevance checks miss it.
    /// </summary>
    [Flags]
    public enum ExposedDataType
    {
        None = 0,
        RoomVentilation = 1,
        BuildingPartVentilation = 2,
        RoomOrganization = 4,
        BuildingPhotovoltaic = 8,
        Building = 16,
        RoomRequirements = 32,
        RoomEmission = 64,
        Room = 128,        
        All = RoomVentilation | BuildingPartVentilation | RoomOrganization | BuildingPhotovoltaic | Building | RoomRequirements | RoomEmission | Room
    }
}
