/*
 * Four room conditioning roles, 0 to 3, ending with NotUsedForRoomConditioning at 3. An unset
 * field reads as RoomHeating.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum GenerationType
    {
        RoomHeating = 0,
        RoomCooling = 1,
        RoomHeatingAndCoolingCombined = 2,
        NotUsedForRoomConditioning = 3,
    }
}
