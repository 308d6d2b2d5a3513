/*
 * The integer is the member's position, 0 or 1, not the year in its name. An unset field reads as
 * the first member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum YearOfBuildingDecreeType : int
    {
        Year2003 = 0,
        Year2012 = 1,
    }
}
