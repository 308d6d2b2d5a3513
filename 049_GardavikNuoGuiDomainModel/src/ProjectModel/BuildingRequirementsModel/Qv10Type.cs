/*
 * Three ways the Qv10 value is given, 0 to 2: FlatRate, Measured or Specific. An unset field reads
 * as FlatRate.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum Qv10Type : int
    {
        FlatRate = 0,
        Measured = 1,
        Specific = 2,
    }
}
