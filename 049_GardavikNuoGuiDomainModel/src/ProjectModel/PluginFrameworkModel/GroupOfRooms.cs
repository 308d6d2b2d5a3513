using System;
using System.Collections.Generic;
using System.Linq;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
	/// <summary>
	/// This group holds only Room instances. Any other IPartOfGroups passed to Add or Remove causes
	/// an ArgumentException.
	/// </summary>
	[Serializable]
	[TypeName(Name = "GroupOfRooms", ResourceType = typeof(PublicResources))]
	public class GroupOfRooms : Group
	{
		#region Private state

		private readonly DomainProperty<IAssociationCollection<Room>> _rooms;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfRooms"/> class.
		/// </summary>
		public GroupOfRooms()
			: this(Guid.Empty)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupOfRooms"/> class.
		/// </summary>
		/// <param name="definitionId">The definition id.</param>
		public GroupOfRooms(Guid definitionId)
			: base(definitionId)
		{
			// Each instance gets its own new empty Rooms collection as the default value.
			_rooms = new DomainProperty<IAssociationCollection<Room>>("Rooms", false, new AssociationCollection<Room>());
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the rooms, which are part of this group.
		/// </summary>
		/// <value>The containers.</value>
		public virtual IAssociationCollection<Room> Rooms
		{
			get { return _rooms.Value; }
			// The setter is protected, so membership changes go through Add and Remove.
			protected set { _rooms.Value = value; }
		}

		#endregion

		/// <summary>
		/// Gets the data containers, which are part of this group.
		/// </summary>
		/// <value>The containers.</value>
		public override IEnumerable<IPartOfGroups> GetDataContainers()
		{
			// This returns the live Rooms collection, not a snapshot.
			return Rooms;
		}

		/// <summary>
		/// Adds the specified data container to this group.
		/// </summary>
		/// <param name="dataContainer">The data container to add.</param>
		protected internal override void Add(IPartOfGroups dataContainer)
		{
			// A null argument reaches dataContainer.Name in the message and throws
			// NullReferenceException rather than ArgumentException.
			var room = dataContainer as Room;
			if (room == null)
				throw new ArgumentException("The specified data container '" + dataContainer.Name + "' is not a room.", "dataContainer");

			Rooms.Add(room);
		}

		/// <summary>
		/// Removes the specified data container from this group.
		/// </summary>
		/// <param name="dataContainer">The data container to remove.</param>
		protected internal override void Remove(IPartOfGroups dataContainer)
		{
			var room = dataContainer as Room;
			if (room == null)
				throw new ArgumentException("The specified data container '" + dataContainer.Name + "' is not a room.", "dataContainer");

			// Removal is only attempted after the argument is confirmed to be a Room.
			Rooms.Remove(room);
		}
	}
}
