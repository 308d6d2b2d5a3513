/*
 * Nine label classes, in order from ClassAPlusPlus at 0 to ClassG at 8. An unset field reads as
 * ClassAPlusPlus, and casting 4 gives ClassC.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EnergyLabelClass : int
    {
        ClassAPlusPlus = 0,
        ClassAPlus = 1,
        ClassA = 2,
        ClassB = 3,
        ClassC = 4,
        ClassD = 5,
        ClassE = 6,
        ClassF = 7,
        ClassG = 8,

    }
}
