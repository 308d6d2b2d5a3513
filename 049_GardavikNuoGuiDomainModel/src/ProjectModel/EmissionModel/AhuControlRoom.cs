namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using ProjectModel;

	/// <summary>
	/// Air handling unit control room domain object type implementation.
	/// </summary>
	[Serializable]
	[CalculationModuleUsage(CalculationModuleType.Ventilation)]
	public class AhuControlRoom : DomainObject
	{
		/// <summary>
		/// A null default means no control room is assigned until one is set.
		/// </summary>
		private const Room DefaultControlRoom = null;

		/// <summary>
		/// No default is given, so no unit is linked until one is assigned.
		/// </summary>
		private readonly DomainProperty<Ahu> _airHandlingUnit = new DomainProperty<Ahu>("AirHandlingUnit", false);

		private readonly DomainProperty<Room> _controlRoom = new DomainProperty<Room>("ControlRoom", false, DefaultControlRoom);

		/// <summary>
		/// The air handling unit.
		/// </summary>
		/// <value>The air handling unit.</value>
		public virtual Ahu AirHandlingUnit
		{
			get { return _airHandlingUnit.Value; }
			set { _airHandlingUnit.Value = value; }
		}

		/// <summary>
		/// Control room.
		/// </summary>
		/// <value>The <see cref="Room"/>.</value>
		public virtual Room ControlRoom
		{
			get { return _controlRoom.Value; }
			set { _controlRoom.Value = value; }
		}
	}
}
