/*
 * Holds the per-orientation set of constructions for extended envelope panels. It answers whether
 * a given Construction is among them by rejecting a null argument, then handing the check to
 * ConstructionsPerOrientation.IsUsed.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class EnvelopePanelsExtended : DomainObject
	{
		private readonly DomainProperty<ConstructionsPerOrientation> _constructions = new DomainProperty<ConstructionsPerOrientation>("Constructions", true);

		public virtual ConstructionsPerOrientation Constructions
		{
			get { return _constructions.Value; }
			set { _constructions.Value = value; }
		}

		public virtual bool IsUsed(Construction construction)
		{
			if (construction == null)
			{
				throw new ArgumentNullException("construction");
			}
			return Constructions.IsUsed(construction);
		}
	}
}
