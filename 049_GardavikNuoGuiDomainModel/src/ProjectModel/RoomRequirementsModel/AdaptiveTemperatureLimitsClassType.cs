/*
 * Class A, B or C of the adaptive temperature limits.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AdaptiveTemperatureLimitsClassType
    {
        ClassA,
        ClassB,
        ClassC
    }
}
