/*
 * Editable table row data for a room, exposing the room's object id, number and name as columns.
 * Init binds the row to a Room once. Getters pass a cached field and a delegate reading the bound
 * room to GetField, and setters write through to the room when one is bound. Rows are equal when
 * their container object ids match, and Merge copies number and name from a matching row.
 * Serialization stores only a version number, so a deserialized row holds no room and no cached
 * values until Init runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CsvHelper.Configuration.Attributes;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[DisplayColumnMultiple( nameof( ContainerTagNumber ), false )]
	[DisplayColumnMultiple( nameof( ContainerName ), false )]
	[Serializable]
	public class RoomEditableData : EditableData<RoomEditableData>, INativeAccess, ISerializable
	{
		[NonSerialized]
		private Room? _room;

		[NonSerialized]
		private Guid? _containerObjectId;

		[NonSerialized]
		private String? _containerTagNumber;

		[NonSerialized]
		private String? _containerName;

		private const int LatestVersion = 1;

		[UsedImplicitly]
		private readonly Int32 _version;

		/// <inheritdoc />
		public virtual void Init( IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant )
		{
			// Binding happens once; later calls keep the first room even if a different container
			// is passed, and skip the type check.
			if( _room == null )
			{
				// ReSharper disable once SuspiciousTypeConversion.Global
				if( dataContainer is Room room )
					_room = room;
				else
					throw new ArgumentException( Resources.DataContainerIsNotRoom, nameof( dataContainer ) );
			}
		}

		[Visible( false, false )]
		public Guid ContainerObjectId
		{
			// The delegate dereferences _room, so if GetField invokes it while no room is bound, a
			// NullReferenceException follows.
			get => GetField( _containerObjectId, () => _room!.ObjectId );
			set => _containerObjectId = value;
		}

		[Visible( false, true ), PropertyEdit( AllowEdit = true )]
		[Optional]
		[Display( Name = "RoomTagNumberCaption", ResourceType = typeof( PublicResources ) )]
		public String? ContainerTagNumber
		{
			get => GetField( _containerTagNumber, () => _room!.RoomNumber );
			set
			{
				// With a room bound, the value goes to RoomNumber and the cache is reset to null,
				// so the room holds the value; with no room the value stays only in the cache.
				SetField( ref _containerTagNumber, value );

				// refresh the data since _room number might be updated from the outside.
				if( _room != null )
				{
					_room.RoomNumber = value;
					_containerTagNumber = null;
				}
			}
		}

		[Visible( false, true ), PropertyEdit( AllowEdit = true )]
		[Optional]
		[Display( Name = "RoomNameCaption", ResourceType = typeof( PublicResources ) )]
		public String? ContainerName
		{
			get => GetField( _containerName, () => _room!.Name );
			set
			{
				SetField( ref _containerName, value );

				// refresh the data since _room name might be updated from the outside.
				if( _room != null )
				{
					_room.Name = value;
					_containerName = null;
				}
			}
		}

		/// <inheritdoc />
		public override bool Equals( RoomEditableData? other )
		{
			if( other is null )
				return false;

			if( ReferenceEquals( this, other ) )
				return true;

			// Identity is the container object id alone, matching GetHashCode, so two rows for the
			// same room are equal even with different number or name.
			return ContainerObjectId == other.ContainerObjectId;
		}

		/// <inheritdoc />
		public override int GetHashCode() => ContainerObjectId.GetHashCode();

		/// <inheritdoc />
		public override bool Merge( RoomEditableData other )
		{
			// Merging rows that belong to different rooms is refused.
			if( !Equals( other ) )
				throw new InvalidOperationException( "Data objects do not match" );

			// Returns true if the number or the name changed; each changed setter also writes to
			// the bound room.
			var result = false;
			if( other.ContainerTagNumber != ContainerTagNumber )
			{
				ContainerTagNumber = other.ContainerTagNumber;
				result = true;
			}

			if( other.ContainerName != ContainerName )
			{
				ContainerName = other.ContainerName;
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Initializes a new instance of the RoomEditableData class.
		/// </summary>
		public RoomEditableData()
		{
		}

		/// <summary>
		/// Initializes a new instance of the RoomEditableData class.
		/// </summary>
		protected RoomEditableData( SerializationInfo info, StreamingContext context )
		{
			if( info is null )
				throw new ArgumentNullException( nameof( info ) );

			// Only version 1 data triggers loading; any other stored version leaves the row with
			// default values.
			_version = info.GetInt32( "_version" );
			if( _version == LatestVersion )
				LoadLatestVersion( info );
		}

		[SuppressMessage( "Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification =
			"In debug mode, the method cannot be static." )]
		[SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "info", Justification =
			"In debug mode, the parameter is required." )]
		private void LoadLatestVersion( SerializationInfo info )
		{
		}

		/// <inheritdoc />
		public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if( info is null )
				throw new ArgumentNullException( nameof( info ) );

			// Only the version is written; the room and cached values are not part of the
			// serialized data.
			info.AddValue( "_version", LatestVersion );
		}
	}
}
