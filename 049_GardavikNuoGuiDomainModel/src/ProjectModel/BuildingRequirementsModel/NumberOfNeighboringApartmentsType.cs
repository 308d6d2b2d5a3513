/*
 * These values are codes, not counts: Two is 0, Three is 1 and FourOrMore is 2, so the integer is
 * never the number of neighbours.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum NumberOfNeighboringApartmentsType : int
    {
        Two = 0,
        Three = 1,
        FourOrMore = 2,
    }
}
