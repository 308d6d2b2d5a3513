/*
 * Seven system types, 0 to 6. Values 0 to 2 are individual systems and 3 to 6 are collective ones,
 * so the individual members are exactly those below 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DhwSystemType : int
    {
        IndividualComplete = 0,
        IndividualAssembledBasedOnSolarEnergySystem = 1,
        IndividualAssembledBasedOnHeatPump = 2,
        CollectiveDirect = 3,
        CollectiveExternalHeat = 4,
        CollectiveIndirectWithStorage = 5,
        CollectiveIndirectWithoutStorage = 6,
    }
}
