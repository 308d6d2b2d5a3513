/*
 * Stores a single Construction for inside glazing and tells whether a given Construction is the
 * stored one.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

	[Serializable]
	public class InsideGlazingSimple : DomainObject
	{
		private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

		public InsideGlazingSimple()
		{
		}

		public virtual Construction Construction
		{
			get
			{
				return this._construction.Value;
			}
			set
			{
				this._construction.Value = value;
			}
		}

		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}

			// If the Construction is unset the result is false, because the null guard above means
			// null is never compared with null.
			return this.Construction == construction;
		}
	}
}
