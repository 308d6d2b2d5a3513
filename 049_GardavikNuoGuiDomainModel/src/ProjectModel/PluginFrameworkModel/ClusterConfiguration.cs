using System;
using System.Collections.Generic;

using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// Cluster configuration.
	/// A reference to a cluster with a unique id that can be embedded in a cluster result.
	/// </summary>
	[Serializable]
	public class ClusterConfiguration : NamedDomainObject
	{
		/// <summary>
		/// The DomainProperty storing the id of the configuration.
		/// </summary>
		private readonly DomainProperty<Guid> _configurationId = new DomainProperty<Guid>(
			nameof(ConfigurationId),
			isCompositeRelation: false
		);

		/// <summary>
		/// The (optional) cluster item, from which the configuration can be determined.
		/// </summary>
		private readonly DomainProperty<ClusterItemBase> _clusterItem = new DomainProperty<ClusterItemBase>(nameof(ClusterItem), true);

		/// <summary>
		/// Initializes a new instance of the <see cref="ClusterConfiguration"/> class.
		/// </summary>
		public ClusterConfiguration()
		{
		}

		/// <summary>
		/// The configuration id has no explicit default in its field. DoDomainCopy gives every
		/// distinct copy a fresh id.
		/// </summary>
		public virtual Guid ConfigurationId
		{
			get { return _configurationId.Value; }
			set { _configurationId.Value = value; }
		}

		public virtual ClusterItemBase ClusterItem
		{
			get { return _clusterItem.Value; }
			set { _clusterItem.Value = value; }
		}

		/// <summary>
		/// Creates a copy with a reference to a new configuration
		/// </summary>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, Boolean deepCopy)
		{
			// The base copy may return this same instance. Only a real copy gets a new id, so two
			// configurations never share one through copying.
			var result = (ClusterConfiguration)base.DoDomainCopy(container, deepCopy);
			if (result != this)
				result.ConfigurationId = Guid.NewGuid();
			return result;
		}

		/// <summary>
		/// Gets the content items.
		/// </summary>
		/// <returns>The content items.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Every call may return a new (LINQ) instance")]
		public virtual IEnumerable<ClusterContent> GetContentItems()
		{
			// A missing cluster item gives an empty array, never null.
			return ClusterItem == null ? new ClusterContent[0] : ClusterItem.GetContentItems();
		}

		/// <summary>
		/// Removes a specific content item.
		/// </summary>
		/// <param name="activationType">the type of specific content item</param>
		/// <param name="contentId">the identification of the content item</param>
		public virtual void RemoveContentItem(ActivationType activationType, Guid contentId)
		{
			// When the item reports that the removal succeeded, the whole ClusterItem reference is
			// cleared. After that, GetContentItems returns empty.
			if (ClusterItem != null && ClusterItem.RemoveContentItem(activationType, contentId))
				ClusterItem = null;
		}
	}
}
