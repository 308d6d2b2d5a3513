/*
 * Common base of the cluster tree, where ClusterLayer is a branch and ClusterContent a leaf. It
 * holds the nullable relative weight that every node carries and declares the two recursive
 * operations each node answers: listing its content leaves and pruning a content entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    public abstract class ClusterItemBase : DomainObject
    {
            private readonly DomainProperty<double?> _relativeWeight;

            /// <summary>
            /// Chains with null, so a node built without arguments has no relative weight.
            /// </summary>
            protected ClusterItemBase()
                : this(null)
            {
            }

            protected ClusterItemBase(double? relativeWeight)
            {
                _relativeWeight = new DomainProperty<double?>("RelativeWeight", false, relativeWeight);
            }
            
            public virtual double? RelativeWeight
            {
                get => _relativeWeight.Value;
                set => _relativeWeight.Value = value;
            }

            [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Every call may return a new (LINQ) instance")]
            public abstract IEnumerable<ClusterContent> GetContentItems();

            /// <summary>
            /// Returning true tells the caller to remove this node from its parent layer.
            /// </summary>
            public abstract bool RemoveContentItem(ActivationType activationType, Guid contentId);
    }
}
