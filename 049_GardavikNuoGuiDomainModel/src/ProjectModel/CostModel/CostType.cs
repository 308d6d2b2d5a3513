/*
 * Kinds of cost tracked: investment, maintenance and life span.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    public enum CostType
    {
        Investment,

        Maintenance,

        LifeSpan
    }
}
