/*
 * Two local cold generators, SplitUnit at 0 and DxCooling at 1. With no TypeConverter attribute,
 * the default enum converter applies.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    public enum LocalColdGeneratorType : int
    {
        SplitUnit = 0,
        DxCooling = 1,
    }
}
