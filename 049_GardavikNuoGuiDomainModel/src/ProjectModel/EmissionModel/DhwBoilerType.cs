/*
 * Three values, 0 to 2, with None at 0, so an unset field reads as None.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DhwBoilerType : int
    {
        None = 0,
        ComfortHotWater = 1,
        HighEfficiencyHotWater = 2,
    }
}
