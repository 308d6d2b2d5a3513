/*
 * Four reheating options, 0 to 3: internal electrical or internal boiler reheat, then an external
 * boiler in series (2) or in parallel (3).
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatPumpReheatingType : int
    {
        InternalElectrical = 0,
        InternalBoiler = 1,
        ExternalBoilerSerial = 2,
        ExternalBoilerParallel = 3,
    }
}
