using System;
using System.Collections.Generic;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// This group always stays empty. Enumeration yields nothing, and any attempt to add or remove
	/// throws.
	/// </summary>
	[Serializable]
	[TypeName(Name = "GroupOfNone", ResourceType = typeof(PublicResources))]
	public class GroupOfNone : Group
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfNone"/> class.
		/// </summary>
		public GroupOfNone()
			: this(Guid.Empty)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfNone"/> class.
		/// </summary>
		/// <param name="definitionId">The definition id.</param>
		public GroupOfNone(Guid definitionId)
			: base(definitionId)
		{ }

		/// <summary>
		/// Gets the data containers, which are part of this group.
		/// </summary>
		/// <value>The containers.</value>
		public override IEnumerable<IPartOfGroups> GetDataContainers()
		{
			// This returns an empty sequence, never null, so callers can enumerate it without
			// checks.
			yield break;
		}

		/// <summary>
		/// Adds the specified data container to this group.
		/// </summary>
		/// <param name="dataContainer">The data container to add.</param>
		protected internal override void Add(IPartOfGroups dataContainer)
		{
			// This throws for every argument, including null, because the group can never hold
			// members.
			throw new InvalidOperationException("Cannot add a data container, since the group cannot contain anything.");
		}

		/// <summary>
		/// Removes the specified data container from this group.
		/// </summary>
		/// <param name="dataContainer">The data container to remove.</param>
		protected internal override void Remove(IPartOfGroups dataContainer)
		{
			// Removing throws as well, even for an item that was never added.
			throw new InvalidOperationException("Cannot remove a data container, since the group cannot contain anything.");
		}
	}
}
