/*
 * A branch of the cluster tree: an ordering value plus child items, each either a layer or a
 * content entry. Both overrides recurse into the children. Content lookup flattens every
 * descendant leaf in child order, and removal prunes matching children and reports whether this
 * layer is left empty, so its own parent prunes it in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    public class ClusterLayer : ClusterItemBase
    {
        private readonly DomainProperty<ClusterLayerOrdering> _clusterLayerOrdering;
        private readonly DomainProperty<IAssociationCollection<ClusterItemBase>> _items = new DomainProperty<IAssociationCollection<ClusterItemBase>>("Items", true);

        public ClusterLayer()
        {
            _clusterLayerOrdering = new DomainProperty<ClusterLayerOrdering>("ClusterLayerOrdering",false);
        }

        public ClusterLayer(double? relativeWeight, ClusterLayerOrdering ordering) : base(relativeWeight)
        {
            _clusterLayerOrdering = new DomainProperty<ClusterLayerOrdering>("ClusterLayerOrdering", false, ordering);
        }


        public virtual IAssociationCollection<ClusterItemBase> Items
        {
            get => _items.Value;
            set => _items.Value = value;
        }
        public virtual ClusterLayerOrdering Ordering
        {
            get => _clusterLayerOrdering.Value;
            set => _clusterLayerOrdering.Value = value;
        }


        public override IEnumerable<ClusterContent> GetContentItems()
        {
            return Items.SelectMany(itm => itm.GetContentItems());
        }

        public override bool RemoveContentItem(ActivationType activationType, System.Guid contentId)
        {
            // Loops over a snapshot because matching children are removed from Items inside the
            // loop. An already empty child layer also answers true, so it is dropped whatever
            // entry is asked for.
            foreach (var item in Items.ToArray())
                if (item.RemoveContentItem(activationType, contentId))
                    Items.Remove(item);

            // Example: children (A,X) and (A,Y), asked to remove (A,X), keep one child and return
            // false; asked next for (A,Y), the layer returns true.
            return !Items.Any();
        }
    }
}
