/*
 * Workflow steps numbered in declared order, from project data to results; None is zero.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public enum WorkflowStep
    {
        None,
        ProjectData,
        Resources,
        Templates,
        Geometry,
        Properties,
        Results
    }
}
