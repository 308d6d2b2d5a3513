/*
 * Holds two alternative door setups: a simple one with a single Construction, and an extended one
 * that chooses by room types. IsExtended decides which is active. The lookup methods read only the
 * active setup, and IsRelevant hides the inactive one.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class InsideDoors : InsideElements
	{
		private readonly DomainProperty<bool> _isExtended = new DomainProperty<bool>("IsExtended", false);
		private readonly DomainProperty<InsideDoorsSimple> _simple = new DomainProperty<InsideDoorsSimple>("Simple", true);
		private readonly DomainProperty<InsideDoorsExtended> _extended = new DomainProperty<InsideDoorsExtended>("Extended", true);

		public virtual bool IsExtended
		{
			get
			{
				return _isExtended.Value;
			}
			set
			{
				_isExtended.Value = value;
			}
		}

		public virtual InsideDoorsSimple Simple
		{
			get
			{
				return _simple.Value;
			}
			set
			{
				_simple.Value = value;
			}
		}

		public virtual InsideDoorsExtended Extended
		{
			get
			{
				return _extended.Value;
			}
			set
			{
				_extended.Value = value;
			}
		}

		/// <summary>
		/// With IsExtended false the room types are ignored, and the simple construction is
		/// returned for every pair.
		/// </summary>
		public virtual Construction GetConstruction(RoomType roomType, RoomType roomTypeOther)
		{
			return IsExtended ? Extended.Constructions.GetConstruction(roomType, roomTypeOther) : Simple.Construction;
		}

		/// <summary>
		/// The extended case uses its dedicated between-buildings construction, while the simple
		/// case reuses its single construction.
		/// </summary>
		public virtual Construction GetConstructionAdjacentToOtherBuilding()
		{
			return IsExtended ? Extended.Constructions.ConstructionBetweenBuildings : Simple.Construction;
		}

		#region DomainObject
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case "Simple":
					return !IsExtended;

				case "Extended":
					return IsExtended;

				default:
					return base.IsRelevant(propertyName);
			}
		}
		#endregion

		/// <summary>
		/// Both setups are checked whatever IsExtended says, so a construction kept only in the
		/// inactive setup still counts as used.
		/// </summary>
		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}
			return Simple.IsUsed(construction) || Extended.IsUsed(construction);
		}
	}
}
