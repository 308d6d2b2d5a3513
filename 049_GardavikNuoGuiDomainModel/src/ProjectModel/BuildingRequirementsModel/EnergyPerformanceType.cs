/*
 * Three ways of stating an energy performance condition, 0 to 2. An unset value reads as
 * EqualToEpc.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EnergyPerformanceType : int
    {
        EqualToEpc = 0,
        EpcSmallerThan = 1,
        EnergyLabelEqualOrBetterThan = 2,
    }
}
