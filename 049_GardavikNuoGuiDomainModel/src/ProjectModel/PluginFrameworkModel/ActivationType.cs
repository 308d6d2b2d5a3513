/*
 * Kinds of plug-in activation; unlike most enums here it has no TypeConverter attribute, and
 * values run implicitly from AppliedAspect at 0 to Cad at 13.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// The kind of plug-in activation.
    /// </summary>
    public enum ActivationType
    {
        AppliedAspect,
        AspectTemplates,
        ControlReport,
        FormattedReport,
        Groups,
        TableDefinition,
        EditableTableDefinition,
        TableConfiguration,
        Column3DVisualization,
        FlowVisualization,
        ClusterDefinition,
        ClusterConfiguration,
        Action,
        Cad,
    }
}
