/*
 * Five numbered shape classes plus AccordingToGeometry. ClassN has the integer N−1, so casting 3
 * gives Class4 and an unset field reads as Class1.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingShapeClass : int
    {
        Class1 = 0,
        Class2 = 1,
        Class3 = 2,
        Class4 = 3,
        Class5 = 4,
        AccordingToGeometry = 5,

    }
}
