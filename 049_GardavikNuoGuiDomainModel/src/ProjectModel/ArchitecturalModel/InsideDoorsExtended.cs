/*
 * Stores one ConstructionsBetweenRoomTypes value for inside doors and answers whether a given
 * Construction is used by passing the question on to that value once a null argument has been
 * rejected.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

	[Serializable]
	public class InsideDoorsExtended : DomainObject
	{
		private readonly DomainProperty<ConstructionsBetweenRoomTypes> _constructions = new DomainProperty<ConstructionsBetweenRoomTypes>("Constructions", true);

		public InsideDoorsExtended()
		{
		}

		public virtual ConstructionsBetweenRoomTypes Constructions
		{
			get
			{
				return this._constructions.Value;
			}
			set
			{
				this._constructions.Value = value;
			}
		}

		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}

			// The result comes wholly from Constructions.IsUsed; no other check is made here.
			return Constructions.IsUsed(construction);
		}
	}
}
