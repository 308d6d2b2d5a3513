/*
 * Three distribution purposes, 0 to 2. HeatingAndCoolingCombined is 2 here but 3 in
 * EmissionDeviceType, so a cast between the two changes the member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DistributionType : int
    {
        Heating = 0,
        Cooling = 1,
        HeatingAndCoolingCombined = 2,

    }
}
