/*
 * Three temperature modes: Default at 0, Constant at 1 and Curve at 2. An unset field reads as the
 * member named Default.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DistributionTemperatureType : int
    {
        Default = 0,
        Constant = 1,
        Curve = 2,
    }
}
