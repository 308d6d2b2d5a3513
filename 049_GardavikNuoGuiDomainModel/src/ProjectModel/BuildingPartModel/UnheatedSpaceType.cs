/*
 * Kinds of unheated space: internal, ventilated with outside air, two attic kinds, spaces with
 * one, two or three facades, two basement kinds, high infiltration, then CirculationRoomOther and
 * SpaceNotAccordingToBuildingDecree. InternalSpace is 0 and the default;
 * SpaceNotAccordingToBuildingDecree is last at 13.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum UnheatedSpaceType
    {
        [TypeName(ResourceNameDefinitions.InternalSpace)]
        InternalSpace,
        [TypeName(ResourceNameDefinitions.SpaceVentilatedWithOutsideAir)]
        SpaceVentilatedWithOutsideAir,
        [TypeName(ResourceNameDefinitions.AtticWithUninsulatedFloorAndInsulatedRoof)]
        AtticWithUninsulatedFloorAndInsulatedRoof,
        [TypeName(ResourceNameDefinitions.AtticWithUninsulatedFloorAndRoof)]
        AtticWithUninsulatedFloorAndRoof,
        /// <summary>
        /// The single- and two-facade members alternate without door, then with door, so the
        /// with-door members have the odd values 5 and 7.
        /// </summary>
        [TypeName(ResourceNameDefinitions.SpaceWithSingleFacadeWithoutDoor)]
        SpaceWithSingleFacadeWithoutDoor,
        [TypeName(ResourceNameDefinitions.SpaceWithSingleFacadeWithDoor)]
        SpaceWithSingleFacadeWithDoor,
        [TypeName(ResourceNameDefinitions.SpaceWithTwoFacadesWithoutDoor)]
        SpaceWithTwoFacadesWithoutDoor,
        [TypeName(ResourceNameDefinitions.SpaceWithTwoFacadesWithDoor)]
        SpaceWithTwoFacadesWithDoor,
        [TypeName(ResourceNameDefinitions.SpaceWithThreeFacades)]
        SpaceWithThreeFacades,
        [TypeName(ResourceNameDefinitions.BasementWithFacadesWithoutWindowsAndDoors)]
        BasementWithFacadesWithoutWindowsAndDoors,
        [TypeName(ResourceNameDefinitions.BasementWithFacadesWithWindowsAndOrDoors)]
        BasementWithFacadesWithWindowsAndOrDoors,
        [TypeName(ResourceNameDefinitions.SpaceWithHighInfiltrationRate)]
        SpaceWithHighInfiltrationRate,
        /// <summary>
        /// This member's TypeName uses a key with a RoomType_ prefix, unlike the other members,
        /// whose keys match their member names.
        /// </summary>
        [TypeName(ResourceNameDefinitions.RoomType_CirculationRoomOther)]
        CirculationRoomOther,
        [TypeName(ResourceNameDefinitions.SpaceNotAccordingToBuildingDecree)]
        SpaceNotAccordingToBuildingDecree
    }
}
