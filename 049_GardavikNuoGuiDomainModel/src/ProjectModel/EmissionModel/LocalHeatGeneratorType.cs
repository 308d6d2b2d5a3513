/*
 * Four local heat generators, 0 to 3. SplitUnit is 3 here but 0 in LocalColdGeneratorType.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    public enum LocalHeatGeneratorType : int
    {
        LocalHeater = 0,
        AirHeater = 1,
        ElectricalHeater = 2,
        SplitUnit = 3,
    }
}
