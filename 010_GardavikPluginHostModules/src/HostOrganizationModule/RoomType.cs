using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace

namespace Gardavik.Plugin.HostModules.HostOrganizationModule
{
  ///<summary>
  /// A list of supported room types. Code adapted from Appendix E Table E2. Code names are modified to
  /// make it easier for users to understand.
  ///</summary>
  public enum RoomType
  {
    /// <summary>
    /// Habitable space
    /// </summary>
    [Display(Name = "RoomTypeHabitableSpace", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HabitableSpace,

    /// <summary>
    /// Habitable space with cooking facility
    /// </summary>
    [Display(Name = "RoomTypeHabitableSpaceWithCookingFacility", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HabitableSpaceWithCookingFacility,

    /// <summary>
    /// Habitable room
    /// </summary>
    [Display(Name = "RoomTypeHabitableRoom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HabitableRoom,

    /// <summary>
    /// Kitchen
    /// </summary>
    [Display(Name = "RoomTypeHabitableRoomWithCookingFacility", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    HabitableRoomWithCookingFacility,

    /// <summary>
    /// Circulation room
    /// </summary>
    [Display(Name = "RoomTypeCirculationRoom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    CirculationRoom,

    /// <summary>
    /// Circulation in apartment building
    /// </summary>
    [Display(Name = "RoomTypeCirculationRoomInApartmentBuilding", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    CirculationRoomInApartmentBuilding,

    /// <summary>
    /// Building services room, such as cooling systems, ventilations, and electricity
    /// </summary>
    [Display(Name = "RoomTypeBuildingServicesRoom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    BuildingServicesRoom,

    /// <summary>
    /// Toilet compartment
    /// </summary>
    [Display(Name = "RoomTypeToiletCompartment", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ToiletCompartment,

    /// <summary>
    /// Bathroom
    /// </summary>
    [Display(Name = "RoomTypeBathroom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Bathroom,

    /// <summary>
    /// Metering room
    /// </summary>
    [Display(Name = "RoomTypeMeteringRoom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    MeteringRoom,

    /// <summary>
    /// Elevator
    /// </summary>
    [Display(Name = "RoomTypeElevator", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Elevator,

    /// <summary>
    /// Sunspace
    /// </summary>
    [Display(Name = "RoomTypeSunspace", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Sunspace,

    /// <summary>
    /// Space with strong ventilation
    /// </summary>
    [Display(Name = "RoomTypeStronglyVentilatedSpace", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    StronglyVentilatedSpace,

    /// <summary>
    /// Parking of motor vehicles
    /// </summary>
    [Display(Name = "RoomTypeParkingOfMotorVehicles", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    ParkingOfMotorVehicles,

    /// <summary>
    /// Waste storage
    /// </summary>
    [Display(Name = "RoomTypeWasteStorage", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    WasteStorage,

    /// <summary>
    /// Bedroom
    /// </summary>
    [Display(Name = "RoomTypeBedroom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Bedroom,

    /// <summary>
    /// For sleeping
    /// </summary>
    [Display(Name = "RoomTypeBedSpace", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    BedSpace,

    /// <summary>
    /// Storage space
    /// </summary>
    [Display(Name = "RoomTypeStorage", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Storage,

    /// <summary>
    /// Laundry room
    /// </summary>
    [Display(Name = "RoomTypeLaundryRoom", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    LaundryRoom,

    /// <summary>
    /// There is a room type that is not in this list, and shard characteristics is unknown. Use the lookup table in the model instead.
    /// </summary>
    [Display(Name = "RoomTypeOther", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    Other
  }
}
