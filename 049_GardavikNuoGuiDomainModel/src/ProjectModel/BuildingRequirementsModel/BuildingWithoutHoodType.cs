/*
 * Three subtypes, 0 to 2. Detached is 2 here, while in BuildingWithHoodType the value 2 is
 * DetachedWithPointedRoof.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingWithoutHoodType : int
    {
        MiddleRow = 0,
        CornerRow = 1,
        Detached = 2,
    }
}
