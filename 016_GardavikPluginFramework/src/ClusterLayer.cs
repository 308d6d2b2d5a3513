using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Represents a cluster layer within a cluster collection of definition objects.
    /// </summary>
    public class ClusterLayer : ClusterItemBase
    {
        /// <summary>
        /// Creates an instance of the cluster layer.
        /// </summary>
        /// <param name="ordering">Enum to define the position where the next cluster item should be added to the layer.</param>
        public ClusterLayer(ClusterLayerOrdering ordering)
            : this(null, ordering)
        {
        }

        /// <summary>
        /// Creates an instance of the cluster layer.
        /// </summary>
        /// <param name="relativeWeight">Weight within cluster collection.</param>
        /// <param name="ordering">Enum to define the position where the next cluster item should be added to the layer.</param>        
        public ClusterLayer(double? relativeWeight, ClusterLayerOrdering ordering)
            : base(relativeWeight)
        {
            // Ordering is only stored; the list itself does not reorder items on insertion.
            Ordering = ordering;
            // The list is mutable and owned by the layer; callers fill it after construction.
            Items = new List<ClusterItemBase>();
        }

        /// <summary>
        /// Gets the list of cluster items to be filled within a cluster layer.
        /// </summary>
        public virtual IList<ClusterItemBase> Items { get; }

        /// <summary>
        /// Gets the position where the next cluster item should be added to the layer.
        /// </summary>
        public virtual ClusterLayerOrdering Ordering { get; }

        /// <summary>
        /// Returns cluster layer definition objects as a collection.
        /// </summary>
        /// <returns>A collection of definition objects within the cluster.</returns>
        public override IEnumerable<DefinitionBase> GetDefinitions()
        {
            // Deferred and recursive over nested layers, so items added later are still included;
            // an empty layer yields an empty sequence.
            return Items.SelectMany(x => x.GetDefinitions());
        }
    }
}
