/*
 * Holds one Construction for simple envelope panels. IsUsed rejects a null argument and otherwise
 * reports whether the held construction equals the given one under ==.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class EnvelopePanelsSimple : DomainObject
	{
		private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

		public virtual Construction Construction
		{
			get { return _construction.Value; }
			set { _construction.Value = value; }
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
