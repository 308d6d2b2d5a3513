/*
 * Four certainty classes, A to D, stored as 0 to 3, so casting 2 gives ClassC.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum CertaintyClass : int
    {
        ClassA = 0,
        ClassB = 1,
        ClassC = 2,
        ClassD = 3,
    }
}
