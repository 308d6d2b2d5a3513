using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class to represent a cluster item within a cluster collection of definition objects.
    /// </summary>
    public abstract class ClusterItemBase
    {
        /// <summary>
        /// Returns a cluster item definitions as a collection.
        /// </summary>
        /// <returns>A collection of cluster item definition.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Every call may return a new (LINQ) instance")]
        public abstract IEnumerable<DefinitionBase> GetDefinitions();

        /// <summary>
        /// Protected constructor that can be used by derived classes.
        /// </summary>
        /// <param name="relativeWeight">Weight within Cluster layer.</param>
        protected ClusterItemBase(double? relativeWeight)
        {
            // Null means no explicit weight was given; no range is enforced here.
            RelativeWeight = relativeWeight;
        }

        /// <summary>
        /// Gets a value of how much space this cluster item gets within the whole cluster.
        /// </summary>
        public virtual double? RelativeWeight { get; }
    }
}
