/*
 * Holds the single Construction used for simple envelope glazing, and reports whether a given
 * construction is that one.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class EnvelopeGlazingSimple : DomainObject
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
		/// <summary>
		/// A null argument throws ArgumentNullException rather than returning false; otherwise the
		/// result is an == comparison with the stored Construction, so an unassigned slot matches
		/// no argument.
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
