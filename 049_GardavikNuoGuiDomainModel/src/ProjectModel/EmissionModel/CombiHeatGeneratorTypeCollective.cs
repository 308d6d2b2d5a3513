/*
 * Five collective combi generator types, 0 to 4. CombiHeatGeneratorTypeIndividual uses the same
 * numbers for differently named members; for example, 0 there is GasCombiBoiler.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum CombiHeatGeneratorTypeCollective : int
    {
        GasBoiler = 0,
        HeatPump = 1,
        CombinedHeatPower = 2,
        SolarSystem = 3,
        ExternalHeatSource = 4,
    }
}
