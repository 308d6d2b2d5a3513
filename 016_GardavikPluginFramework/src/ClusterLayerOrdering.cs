namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The ordering of layers in a cluster.
    /// </summary>
    public enum ClusterLayerOrdering
    {
        /// <summary>
        /// The ordering of layers is done in columns (complex definitions come first).
        /// </summary>
        Column,
        /// <summary>
        /// The ordering of layers is done in rows (complex definitions come last). 
        /// </summary>
        Row
    }
}
