/*
 * Flat-roof envelope elements carrying one Construction, exposed as a property and through
 * GetConstruction. IsUsed throws on a null argument and otherwise compares the stored construction
 * with the given one using ==.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class FlatRoofs : EnvelopeElements
	{
		private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

		public virtual Construction Construction
		{
			get { return _construction.Value; }
			set { _construction.Value = value; }
		}

		public virtual Construction GetConstruction()
		{
			return Construction;
		}

		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
            }
			return Construction == construction;
		}
	}
}
