using System;
using System.Collections.Generic;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// This group holds only other Group instances. Add and Remove reject any other IPartOfGroups
	/// with an ArgumentException.
	/// </summary>
	[Serializable]
	[TypeName(Name = "GroupOfGroups", ResourceType = typeof(PublicResources))]
	public class GroupOfGroups : Group
	{
		#region Private state

		private readonly DomainProperty<IAssociationCollection<Group>> _groups;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfGroups"/> class.
		/// </summary>
		public GroupOfGroups()
			: this(Guid.Empty)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfGroups"/> class.
		/// </summary>
		/// <param name="definitionId">The definition id.</param>
		public GroupOfGroups(Guid definitionId)
			: base(definitionId)
		{
			// The field is built in the constructor so each instance gets its own empty collection
			// as its default, never a shared one.
			_groups = new DomainProperty<IAssociationCollection<Group>>("Groups", false, new AssociationCollection<Group>());
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the groups, which are part of this group.
		/// </summary>
		/// <value>The containers.</value>
		public virtual IAssociationCollection<Group> Groups
		{
			get { return _groups.Value; }
			// The setter is protected, so outside code changes membership through Add and Remove
			// and not by replacing the collection.
			protected set { _groups.Value = value; }
		}

		#endregion

		/// <summary>
		/// Gets the data containers, which are part of this group.
		/// </summary>
		/// <value>The containers.</value>
		public override IEnumerable<IPartOfGroups> GetDataContainers()
		{
			// The Groups collection is returned directly, not as a copy, so it reflects later Add
			// and Remove calls.
			return Groups;
		}

		/// <summary>
		/// Adds the specified data container to this group.
		/// </summary>
		/// <param name="dataContainer">The data container to add.</param>
		protected internal override void Add(IPartOfGroups dataContainer)
		{
			// The 'as' cast gives null for a non-group. The message then reads dataContainer.Name,
			// so a null argument throws NullReferenceException before the ArgumentException is
			// built.
			var group = dataContainer as Group;
			if (group == null)
				throw new ArgumentException("The specified data container '" + dataContainer.Name + "' is not a group.", "dataContainer");

			Groups.Add(group);
		}

		/// <summary>
		/// Removes the specified data container from this group.
		/// </summary>
		/// <param name="dataContainer">The data container to remove.</param>
		protected internal override void Remove(IPartOfGroups dataContainer)
		{
			var group = dataContainer as Group;
			if (group == null)
				throw new ArgumentException("The specified data container '" + dataContainer.Name + "' is not a group.", "dataContainer");

			// The type check runs before removal, so a wrong type throws instead of being silently
			// ignored.
			Groups.Remove(group);
		}
	}
}
