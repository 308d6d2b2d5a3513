/*
 * Winter, Summer or Average season; Winter is value 0 and the default.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public enum SeasonType
    {
        Winter,
        Summer,
        Average
    }
}
