/*
 * Abstract view of one building part, supplied by the host. It exposes the part's geometry
 * (vertices, orientation, slope, height above ground), its construction, its adjacent rooms and
 * child parts, and areas measured within a given calculation process. Members that take a RoomBase
 * answer relative to that room, so the same part can report a different orientation or slope for
 * each side. TryGetOtherRoom is the only concrete member: it finds the room on the far side of a
 * partition using only GetAdjacentRooms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Represents a part of a building. This might be a enclosing part or an interior part.
	/// </summary>
	public abstract class BuildingPartBase : DataContainerBase
	{
		/// <summary>
		/// Determines the net area of the part if the user requested the net area; otherwise, the gross area.
		/// </summary>
		/// <param name="areaType">The type of area that should be measured.</param>
		/// <param name="calculationProcess">The calculation process.</param>
		/// <param name="returnNetArea">if set to <see langword="true" /> [return net area].</param>
		/// <returns>The area in square meters.</returns>
		public abstract AreaInSquareMeter GetArea(AreaType areaType, CalculationProcessBase calculationProcess, Boolean returnNetArea);

		/// <summary>
		/// Gets a value indicating whether a <see cref="BuildingPartBase" /> is an envelope part.
		/// </summary>
		/// <value>
		/// <see langword="true" /> if this is an envelope part; otherwise, <see langword="false" />.</value>
		public abstract Boolean IsEnvelopePart { get; }

		/// <summary>
		/// Gets the construction or this roof, floor or wall.
		/// </summary>
		/// <param name="calculationProcess">The calculation process.</param>
		/// <returns>The construction or this roof, floor or wall.</returns>
		public abstract ConstructionBase GetConstruction(CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the building part type.
		/// </summary>
		public abstract BuildingPartType BuildingPartType { get; }

		/// <summary>
		/// Gets the orientation of the building part as an angle in degrees
		/// </summary>
		public abstract OrientationAngleInDegree Orientation { get; }

		/// <summary>
		/// Returns the adjacent rooms of this building part.
		/// </summary>
		/// <returns>The rooms that are adjacent to this building part.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
			Justification = "Every call may return a new (LINQ) instance")]
		public abstract IEnumerable<RoomBase> GetAdjacentRooms();

		/// <summary>
		/// Tries to determine the other room if this is an interior partition.
		/// </summary>
		/// <param name="current">The current room.</param>
		/// <param name="otherRoom">The other room, if any.</param>
		/// <returns><see langword="true" /> if an other room was set on this partition; otherwise, <see langword="false" />.</returns>
		public Boolean TryGetOtherRoom(RoomBase current, out RoomBase otherRoom)
		{
			// The null check must come first: with a null current, the filter below would treat
			// every adjacent room as "other".
			if (current == null)
			{
				throw new ArgumentNullException("current");
			}
			// GetAdjacentRooms is called afresh on each call. SingleOrDefault keeps the rooms that
			// differ from current. With adjacent {A, B} and current A it gives B. With {A} alone
			// it gives null. With three rooms, or with two rooms of which neither is current, more
			// than one room matches and SingleOrDefault throws InvalidOperationException.
			otherRoom = GetAdjacentRooms().SingleOrDefault(x => x != current);
			// The result only mirrors whether a room was found, so a part whose sole adjacent room
			// is current returns false with otherRoom set to null.
			return otherRoom != null;
		}

		/// <summary>
		/// Returns the vertices of this building part.
		/// </summary>
		/// <returns>The vertices of this building part.</returns>
		/// <seealso cref="VertexBase" />
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
			Justification = "Every call returns a new collection instance")]
		public abstract IList<VertexBase> GetVertices();

		/// <summary>
		/// Returns the children of this parent building part.
		/// </summary>
		/// <returns>The building parts that are children of this parent building part.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
			Justification = "Every call returns a new (LINQ) instance")]
		public abstract IEnumerable<BuildingPartBase> GetChildren();

		/// <summary>
		/// Determines whether the specified room is the start room of this building part.
		/// </summary>
		/// <param name="room">The room.</param>
		/// <returns><see langword="true" /> if the room is the start room of the building part; otherwise, <see langword="false" />.</returns>
		/// <remarks>
		/// An <see cref="M:Gardavik.Plugin.Framework.BuildingPartBase.GetAdjacentRooms">adjacent room</see> define the faces of a building part.
		/// When examining the faces as seen from the building part, by convention. The first face is the construction start room of the building part.
		/// </remarks>
		public abstract Boolean ConstructionStartsFrom(RoomBase room);

		/// <summary>
		/// Gets the orientation from north of this building part relative to the specified room.
		/// </summary>
		/// <param name="room">The room.</param>
		/// <returns>The orientation from north of this building part.</returns>
		public abstract OrientationAngleInDegree GetOrientationFromNorth(RoomBase room);

		/// <summary>
		/// Gets the slope of construction of this building part from the vertical.
		/// </summary>
		/// <param name="room">The room.</param>
		/// <returns>The slope of the construction</returns>
		public abstract SlopeAngleInDegree GetSlopeFromVertical(RoomBase room);

		/// <summary>
		/// Gets the height above ground level.
		/// </summary>
		/// <param name="positionIndication">The position indication.</param>
		/// <returns>The height above ground level in meters.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "AboveGround")]
		public abstract LengthInMeter GetHeightAboveGroundLevel(PositionIndication positionIndication);
	}
}
