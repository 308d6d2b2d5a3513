/*
 * Links a distribution net to the room that controls it, for the heating module. Both links are
 * stored as named domain properties, and the control room starts as null.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using ProjectModel;

	/// <summary>
	/// Grid domain object type implementation.
	/// </summary>
	[Serializable]
	[CalculationModuleUsage(CalculationModuleType.Heating)]
	public class DistributionNetControlRoom : DomainObject
	{
		/// <summary>
		/// A typed null constant, so the control room property's default is explicitly no room.
		/// </summary>
		private const Room DefaultControlRoom = null;

		private readonly DomainProperty<Room> _controlRoom = new DomainProperty<Room>("ControlRoom", false, DefaultControlRoom);

		/// <summary>
		/// Unlike the control room property, this one is built without a default value argument.
		/// </summary>
		private readonly DomainProperty<DistributionNet> _distributionNet = new DomainProperty<DistributionNet>("DistributionNet", false);

		/// <summary>
		/// The grid.
		/// </summary>
		/// <value>The grid.</value>
		public virtual DistributionNet DistributionNet
		{
			// Reads and writes go through the domain property named "DistributionNet".
			get { return _distributionNet.Value; }
			set { _distributionNet.Value = value; }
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
