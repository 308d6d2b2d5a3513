/*
 * Stores one ConstructionsBetweenRoomTypes value for inside glazing and answers whether a given
 * Construction is used, handing the question to that value after rejecting a null argument.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

	[Serializable]
	public class InsideGlazingExtended : DomainObject
	{
		private readonly DomainProperty<ConstructionsBetweenRoomTypes> _constructions = new DomainProperty<ConstructionsBetweenRoomTypes>("Constructions", true);

		public InsideGlazingExtended()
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

			// The answer is decided entirely by Constructions.IsUsed; this class adds no further
			// condition.
			return Constructions.IsUsed(construction);
		}
	}
}
