/*
 * Three humidity requirement classes converted through LocalizedEnumConverter, with implicit
 * values ClassA 0, ClassB 1 and ClassC 2.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The humidity requirement class.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HumidityRequirementClass
    {
        ClassA,
        ClassB,
        ClassC,
    }
}
