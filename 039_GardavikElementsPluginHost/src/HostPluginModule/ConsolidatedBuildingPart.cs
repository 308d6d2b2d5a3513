/*
 * Presents a list of building parts as one envelope part with a given construction, type,
 * orientation, boundary condition and slope, so they can be handled as a single face. Its area is
 * the sum of the member parts' areas, and its adjacent rooms are gathered from the members. Its
 * name and room names join the members' and rooms' texts with a resource separator. Geometry,
 * children, start room, height and every aspect and result data member throw
 * NotSupportedException, so callers may use only the summary members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.Plugin.Framework;
using AreaType = Gardavik.Plugin.Framework.AreaType;
using BuildingPartType = Gardavik.Plugin.Framework.BuildingPartType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	public class ConsolidatedBuildingPart : BuildingPartBase
	{
		/// <summary>
		/// Returned from GetConstruction for every calculation process; the members' own
		/// constructions are never consulted.
		/// </summary>
		private readonly ConstructionBase _construction;

		/// <summary>
		/// Stores every value as given without checks; the buildingParts list is kept by reference,
		/// so later changes to it show up in area, rooms and names.
		/// </summary>
		public ConsolidatedBuildingPart( ConstructionBase construction, BuildingPartType buildingPartType,
		                                 OrientationAngleInDegree orientation, BoundaryConditionType boundaryConditionType, SlopeAngleInDegree slope,
		                                 IList<BuildingPartBase> buildingParts )
		{
			// Always an envelope part, whatever the members report.
			IsEnvelopePart = true;
			BuildingPartType = buildingPartType;
			Orientation = orientation;
			BoundaryConditionType = boundaryConditionType;
			Slope = slope;
			BuildingParts = buildingParts;
			_construction = construction;
		}

		public override Boolean IsEnvelopePart { get; }

		public override BuildingPartType BuildingPartType { get; }

		public override OrientationAngleInDegree Orientation { get; }

		public virtual BoundaryConditionType BoundaryConditionType { get; }

		public virtual SlopeAngleInDegree Slope { get; }

		public virtual IList<BuildingPartBase> BuildingParts { get; }

		public override ConstructionBase GetConstruction( CalculationProcessBase calculationProcess ) => _construction;

		/// <summary>
		/// Sums each member's area Value using the same area type, process and net flag; an empty
		/// list gives 0. Example: members of 4.5 and 3.0 give 7.5.
		/// </summary>
		public override AreaInSquareMeter GetArea( AreaType areaType, CalculationProcessBase calculationProcess,
		                                           Boolean returnNetArea ) =>
			BuildingParts.Sum( buildingPart => buildingPart.GetArea( areaType, calculationProcess, returnNetArea ).Value );

		/// <summary>
		/// Takes only the first adjacent room of each member, or null when a member returns null or
		/// no rooms. It then drops duplicates with the default equality comparer and removes the
		/// null, so members that share a first room yield it once.
		/// </summary>
		public override IEnumerable<RoomBase> GetAdjacentRooms() => BuildingParts
			.Select( x => x.GetAdjacentRooms()?.FirstOrDefault() )
			.Distinct()
			.Where( x => !( x is null ) )!;

		/// <summary>
		/// Vertices are not available for the merged part; this call always throws.
		/// </summary>
		public override IList<VertexBase> GetVertices()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Children must be read from the members in BuildingParts, since this call throws.
		/// </summary>
		public override IEnumerable<BuildingPartBase> GetChildren()
		{
			throw new NotSupportedException();
		}

		public override Boolean ConstructionStartsFrom( RoomBase room )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Both this and GetSlopeFromVertical return the stored values and ignore the room
		/// argument.
		/// </summary>
		public override OrientationAngleInDegree GetOrientationFromNorth( RoomBase room ) => Orientation;

		public override SlopeAngleInDegree GetSlopeFromVertical( RoomBase room ) => Slope;

		public override LengthInMeter GetHeightAboveGroundLevel( PositionIndication positionIndication )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This overload and every other aspect and result data overload below throw, with or
		/// without a calculation process.
		/// </summary>
		public override Boolean TryGetAspectData( Guid aspectDefinitionId, out Object data )
		{
			throw new NotSupportedException();
		}

		public override Object GetAspectData( Guid aspectDefinitionId ) => throw new NotSupportedException();

		public override Boolean TryGetAspectData( Type aspectDataType, out Object data )
		{
			throw new NotSupportedException();
		}

		public override Object GetAspectData( Type aspectDataType ) => throw new NotSupportedException();

		public override Boolean TryGetResultData( Guid resultDefinitionId, out Object data )
		{
			throw new NotSupportedException();
		}

		public override void SetResultData( Guid resultDefinitionId, Object? resultData )
		{
			throw new NotSupportedException();
		}

		public override Boolean TryGetResultData( Type resultDataType, out Object data )
		{
			throw new NotSupportedException();
		}

		public override void SetResultData( Type resultDataType, Object? resultData )
		{
			throw new NotSupportedException();
		}

		public override Object GetResultData( Guid resultDefinitionId ) => throw new NotSupportedException();

		public override Object GetResultData( Type resultDataType ) => throw new NotSupportedException();

		public override Boolean TryGetAspectData( Guid aspectDefinitionId, CalculationProcessBase calculationProcess,
		                                             out Object data ) =>
			throw new NotSupportedException();

		public override Object GetAspectData( Guid aspectDefinitionId, CalculationProcessBase calculationProcess ) =>
			throw new NotSupportedException();

		public override Boolean TryGetAspectData( Type aspectDataType, CalculationProcessBase calculationProcess, out Object data ) =>
			throw new NotSupportedException();

		public override Object GetAspectData( Type aspectDataType, CalculationProcessBase calculationProcess ) =>
			throw new NotSupportedException();

		public override Boolean HasResultData( Guid resultDefinitionId, CalculationProcessBase calculationProcess ) =>
			throw new NotSupportedException();

		public override Boolean TryGetResultData( Guid resultDefinitionId, CalculationProcessBase calculationProcess,
		                                          out Object data ) =>
			throw new NotSupportedException();

		public override void SetResultData( Guid resultDefinitionId, CalculationProcessBase calculationProcess, Object resultData ) =>
			throw new NotSupportedException();

		public override Boolean TryGetResultData( Type resultDataType, CalculationProcessBase calculationProcess, out Object data ) =>
			throw new NotSupportedException();

		public override void SetResultData( Type resultDataType, CalculationProcessBase calculationProcess, Object resultData ) =>
			throw new NotSupportedException();

		public override Object GetResultData( Guid resultDefinitionId, CalculationProcessBase calculationProcess ) =>
			throw new NotSupportedException();

		public override Object GetResultData( Type resultDataType, CalculationProcessBase calculationProcess ) =>
			throw new NotSupportedException();

		/// <inheritdoc />
		public override Guid ObjectId => Guid.Empty;

		/// <inheritdoc />
		public override String TagNumber => String.Empty;

		/// <inheritdoc />
		public override String Name => String.Join( Resources.EpaNta8800_ItemSeparator, BuildingParts.Select( x => x.ToString() ) );

		/// <inheritdoc />
		public override String Description => String.Empty;

		/// <summary>
		/// Joins the text of each room from GetAdjacentRooms, so it follows the same
		/// first-room-per-member and duplicate rules; with no rooms the result is an empty string.
		/// </summary>
		public virtual String RoomNames =>
			String.Join( Resources.EpaNta8800_ItemSeparator, GetAdjacentRooms().Select( x => x.ToString() ) );
	}
}
