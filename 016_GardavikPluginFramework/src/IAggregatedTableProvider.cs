namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A feature that provides a <see cref="TableDefinitionBase"/> with aggregated values.
    /// </summary>
    public interface IAggregatedTableProvider
    {
        /// <summary>
        /// Gets the aggregated <see cref="TableDefinitionBase"/>.
        /// </summary>
        TableDefinitionBase AggregatedTableDefinition { get; }
    }
}
