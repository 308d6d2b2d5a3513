/*
 * A leaf of the cluster tree: one content entry identified by its content id and activation type,
 * with a caption and the relative weight held by ClusterItemBase. It yields only itself as
 * content. On removal it deletes nothing but reports whether it matches, so the enclosing
 * ClusterLayer can drop it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    public class ClusterContent : ClusterItemBase
    {
        private readonly DomainProperty <System.Guid> _contentId;
        private readonly DomainProperty<ActivationType> _activationType;
        private readonly DomainProperty<string> _caption;


        public ClusterContent()
        {
            _contentId = new DomainProperty<System.Guid>("ContentId", false);
            _activationType = new DomainProperty<ActivationType>("ActivationType", false);
            // The caption is registered under its own property name "Caption".
            _caption = new DomainProperty<string>("Caption", false);
        }

        /// <summary>
        /// Passes the weight to the base and gives the three properties initial values; the
        /// parameterless constructor creates the same properties without them.
        /// </summary>
        public ClusterContent(double? relativeWeight, System.Guid contentId, ActivationType activationType, string caption)
            : base(relativeWeight)
        {
            _contentId = new DomainProperty<System.Guid>("ContentId", false, contentId);
            _activationType = new DomainProperty<ActivationType>("ActivationType", false, activationType);
            _caption = new DomainProperty<string>("Caption", false, caption);
        }

        
        public virtual System.Guid ContentId
        {
            get => _contentId.Value;
            set => _contentId.Value = value;
        }

        
        public virtual ActivationType ActivationType
        {
            get => _activationType.Value;
            set => _activationType.Value = value;
        }
        
        public virtual string Caption
        {
            get => _caption.Value;
            set => _caption.Value = value;
        }

        
        /// <summary>
        /// Yields exactly one item, this instance, so a layer flattening its children receives each
        /// leaf once.
        /// </summary>
        public override IEnumerable<ClusterContent> GetContentItems()
        {
            yield return this;
        }

        public override bool RemoveContentItem(ActivationType activationType, Guid contentId)
        {
            // Both values must match. Example: content with activation type A and id X answers
            // true for (A, X) but false for (A, Y) or (B, X).
            return ActivationType == activationType && ContentId == contentId;
        }
    }
}
