namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// The ordering of cluster layers.
    /// </summary>
    public enum ClusterLayerOrdering
    {
        /// <summary>
        /// Column is 0 and is the default value; there is no localized converter.
        /// </summary>
        Column,
        Row,
    }
}
