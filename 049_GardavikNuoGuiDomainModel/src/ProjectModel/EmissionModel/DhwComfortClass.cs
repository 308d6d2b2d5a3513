/*
 * Seven comfort classes, 0 to 6. CW1Star sits at 1, between CW1 and CW2, so from CW2 on the
 * integer equals the class number; for example, CW4 is 4.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DhwComfortClass : int
    {
        CW1 = 0,
        CW1Star = 1,
        CW2 = 2,
        CW3 = 3,
        CW4 = 4,
        CW5 = 5,
        CW6 = 6,
    }
}
