/*
 * Four outlet temperature modes, 0 to 3. Values 0 to 2 match DistributionTemperatureType by name
 * and number, and ReturnCurve adds 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum AhuOutletTemperatureType : int
    {
        Default = 0,
        Constant = 1,
        Curve = 2,
        ReturnCurve = 3,
    }
}
