/*
 * Room type choices converted through LocalizedEnumConverter, with implicit values from
 * HabitableSpace at 0 to Other at 17.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The type of a room.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum RoomType
    {
        HabitableSpace,
        HabitableSpaceWithCookingFacility,
        HabitableRoom,
        LivingRoom,
        HabitableRoomWithCookingFacility,
        Kitchen,
        CirculationRoom,
        CirculationRoomInApartmentBuilding,
        BuildingServicesRoom,
        ToiletCompartment,
        Bathroom,
        MeterRoom,
        Elevator,
        Sunspace,
        StronglyVentilatedSpace,
        ParkingOfMotorVehicles,
        WasteStorage,
        /// <summary>
        /// Other is last, so adding a member anywhere before it moves its value away from 17.
        /// </summary>
        Other,
    }
}
