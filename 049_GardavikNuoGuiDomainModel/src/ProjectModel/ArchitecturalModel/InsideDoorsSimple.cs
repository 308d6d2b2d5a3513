/*
 * Stores a single Construction for inside doors and reports whether a given Construction is the
 * stored one.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

	[Serializable]
	public class InsideDoorsSimple : DomainObject
	{
		private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

		public InsideDoorsSimple()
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

			// When no Construction is set this returns false, since a null argument was already
			// rejected above and so null is never compared with null.
			return this.Construction == construction;
		}
	}
}
