/*
 * Five locations, 0 to 4, in the order InsideZone, InsideBuilding, AgainstBuilding, InsideParcel
 * and OutsideParcel. The default is InsideZone.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum GeneratorLocation : int
    {
        InsideZone = 0,
        InsideBuilding = 1,
        AgainstBuilding = 2,
        InsideParcel = 3,
        OutsideParcel = 4,
    }
}
