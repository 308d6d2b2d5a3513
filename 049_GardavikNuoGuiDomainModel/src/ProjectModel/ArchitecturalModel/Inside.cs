/*
 * Groups a building's inside-element settings, one child object per element kind, and answers
 * which Construction applies to a given building part. Each lookup switches on BuildingPartType
 * and forwards to the matching child, passing the room types where that child distinguishes them.
 * IsUsed asks every child whether a construction is referenced anywhere inside.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class Inside : DomainObject
	{
		private readonly DomainProperty<InsideFloors> _floors = new DomainProperty<InsideFloors>("Floors", true);
		private readonly DomainProperty<InsideWalls> _walls = new DomainProperty<InsideWalls>("Walls", true);
		private readonly DomainProperty<InsidePanels> _panels = new DomainProperty<InsidePanels>("Panels", true);
		private readonly DomainProperty<InsideGlazing> _glazing = new DomainProperty<InsideGlazing>("Glazing", true);
		private readonly DomainProperty<InsideDoors> _doors = new DomainProperty<InsideDoors>("Doors", true);

		public virtual InsideFloors Floors
		{
			get
			{
				return _floors.Value;
			}
			set
			{
				_floors.Value = value;
			}
		}

		public virtual InsideWalls Walls
		{
			get
			{
				return _walls.Value;
			}
			set
			{
				_walls.Value = value;
			}
		}

		public virtual InsidePanels Panels
		{
			get
			{
				return _panels.Value;
			}
			set
			{
				_panels.Value = value;
			}
		}

		public virtual InsideGlazing Glazing
		{
			get
			{
				return _glazing.Value;
			}
			set
			{
				_glazing.Value = value;
			}
		}

		public virtual InsideDoors Doors
		{
			get
			{
				return _doors.Value;
			}
			set
			{
				_doors.Value = value;
			}
		}

		/// <summary>
		/// Floors, flat roofs and sloping roofs all share the single floor construction and ignore
		/// the room types. Walls, panels, windows and doors resolve by the pair of room types. Any
		/// other part type throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual Construction GetConstruction(BuildingPartType buildingPartType, RoomType roomType, RoomType roomTypeOther)
		{
			switch (buildingPartType)
			{
				case BuildingPartType.Floor:
				case BuildingPartType.FlatRoof:
				case BuildingPartType.SlopingRoof:
					return Floors.GetConstruction();

				case BuildingPartType.Wall:
					return Walls.GetConstruction(roomType, roomTypeOther);

				case BuildingPartType.Panel:
					return Panels.GetConstruction(roomType, roomTypeOther);

				case BuildingPartType.Window:
					return Glazing.GetConstruction(roomType, roomTypeOther);

				case BuildingPartType.Door:
					return Doors.GetConstruction(roomType, roomTypeOther);

				default:
					throw new ArgumentOutOfRangeException("buildingPartType");
			}
		}

		/// <summary>
		/// Same dispatch for a side facing another building. Floors and roofs again return the
		/// floor construction, and unhandled part types throw.
		/// </summary>
		public virtual Construction GetConstructionAdjacentToOtherBuilding(BuildingPartType buildingPartType)
		{
			switch (buildingPartType)
			{
				case BuildingPartType.Floor:
				case BuildingPartType.FlatRoof:
				case BuildingPartType.SlopingRoof:
					return Floors.GetConstruction();

				case BuildingPartType.Wall:
					return Walls.GetConstructionAdjacentToOtherBuilding();

				case BuildingPartType.Panel:
					return Panels.GetConstructionAdjacentToOtherBuilding();

				case BuildingPartType.Window:
					return Glazing.GetConstructionAdjacentToOtherBuilding();

				case BuildingPartType.Door:
					return Doors.GetConstructionAdjacentToOtherBuilding();

				default:
					throw new ArgumentOutOfRangeException("buildingPartType");
			}
		}

		/// <summary>
		/// Only walls have a separate construction toward another zone. Every other part type
		/// returns null instead of throwing, so callers must handle a null result.
		/// </summary>
		public virtual Construction GetConstructionAdjacentToOtherZone(BuildingPartType buildingPartType)
		{
			Construction construction = null;

			if (buildingPartType == BuildingPartType.Wall)
			{
				construction = Walls.GetConstructionAdjacentToOtherZone();
			}

			return construction;
		}

		/// <summary>
		/// A null argument throws. Otherwise the children are checked in order, and the first match
		/// short-circuits the remaining checks.
		/// </summary>
		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}
			return (Floors.IsUsed(construction) || Walls.IsUsed(construction) || Panels.IsUsed(construction) || Glazing.IsUsed(construction) || Doors.IsUsed(construction));
		}
	}
}
