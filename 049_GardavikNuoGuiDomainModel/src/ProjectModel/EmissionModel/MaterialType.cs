/*
 * Seven materials, 0 to 6, with Copper first as the default, then Pe, Pex, PexAl, PvcC, Ppr and Pb
 * at 1 to 6.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum MaterialType : int
    {
        Copper = 0,
        Pe = 1,
        Pex = 2,
        PexAl = 3,
        PvcC = 4,
        Ppr = 5,
        Pb = 6,
    }
}
