/*
 * Ten external diameters from 10 to 80 mm, stored as positions 0 to 9. The integer is the
 * position, not the size; for example, Diameter22Mm is 3 and Diameter80Mm is 9.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ExternalDiameterType : int
    {
        Diameter10Mm = 0,
        Diameter12Mm = 1,
        Diameter15Mm = 2,
        Diameter22Mm = 3,
        Diameter28Mm = 4,
        Diameter35Mm = 5,
        Diameter42Mm = 6,
        Diameter54Mm = 7,
        Diameter67Mm = 8,
        Diameter80Mm = 9,
    }
}
