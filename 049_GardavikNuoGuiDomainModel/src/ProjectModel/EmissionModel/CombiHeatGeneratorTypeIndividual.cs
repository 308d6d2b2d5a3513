/*
 * Five individual combi generator types, 0 to 4. CombinedHeatPower (2) and ExternalHeatSource (4)
 * share name and number with the collective enum, while 0, 1 and 3 have different names.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum CombiHeatGeneratorTypeIndividual : int
    {
        GasCombiBoiler = 0,
        CombiHeatPump = 1,
        CombinedHeatPower = 2,
        SolarCombiSystem = 3,
        ExternalHeatSource = 4,
    }
}
