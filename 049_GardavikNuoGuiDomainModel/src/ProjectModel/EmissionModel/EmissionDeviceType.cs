/*
 * Five device groups, 0 to 4. The first four have detail enums in this namespace named after them:
 * EmissionDeviceTypeHeating, EmissionDeviceTypeCooling, and the Separated and Combined variants.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionDeviceType
    {
        Heating = 0,
        Cooling = 1,
        HeatingAndCoolingSeparated = 2,
        HeatingAndCoolingCombined = 3,
        VariableAirVolume = 4,
    }
}
