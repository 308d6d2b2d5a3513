/*
 * Four subtypes, 0 to 3. MiddleRow and CornerRow have the same names and numbers in
 * BuildingWithoutHoodType, but the two are distinct types and need an explicit cast.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingWithHoodType : int
    {
        MiddleRow = 0,
        CornerRow = 1,
        DetachedWithPointedRoof = 2,
        DetachedWithSemiFlatRoof = 3,
    }
}
