using System.Collections.Generic;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Represents a content within a cluster collection of definition objects.
    /// </summary>
    public class ClusterContent : ClusterItemBase
    {
        /// <summary>
        /// Creates an instance of the cluster content.
        /// </summary>
        /// <param name="definition">Definition of a definition object.</param>
        public ClusterContent(DefinitionBase definition)
            : this(null, definition)
        {
        }

        /// <summary>
        /// Creates an instance of the cluster content.
        /// </summary>
        /// <param name="relativeWeight">Weight within cluster layer.</param>
        /// <param name="definition">Definition of a definition object.</param>
        public ClusterContent(double? relativeWeight, DefinitionBase definition) 
            : base(relativeWeight)
        {
            // Null is not rejected here; a null definition is yielded as a null element by
            // GetDefinitions.
            Definition = definition;
        }

        /// <summary>
        /// Gets the definition of cluster content.
        /// </summary>
        public virtual DefinitionBase Definition { get; }

        /// <summary>
        /// Returns a cluster content definition objects as a collection.
        /// </summary>
        /// <returns>A collection of definition objects within the cluster.</returns>
        public override IEnumerable<DefinitionBase> GetDefinitions()
        {
            // Always exactly one element, even when the definition is null.
            yield return Definition;
        }
    }
}
