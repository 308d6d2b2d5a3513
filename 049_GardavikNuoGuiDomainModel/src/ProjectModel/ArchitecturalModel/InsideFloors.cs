/*
 * Stores one Construction that applies to all inside floors regardless of room types, and reports
 * whether a given construction is that one.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class InsideFloors : InsideElements
	{
		private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

		public virtual Construction Construction
		{
			get
			{
				return _construction.Value;
			}
			set
			{
				_construction.Value = value;
			}
		}

		public virtual Construction GetConstruction()
		{
			return Construction;
		}

		/// <summary>
		/// A null argument throws ArgumentNullException. Otherwise the == comparison means an unset
		/// Construction never matches the non-null argument.
		/// </summary>
		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}
			return (Construction == construction);
		}
	}
}
