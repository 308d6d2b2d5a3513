/*
 * Abstract serializable domain object whose relevance check adds no rules and defers to the
 * DomainObject base.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
    public abstract class CirculationPumps : DomainObject
	{
		protected override bool IsRelevant(string propertyName)
		{
			return base.IsRelevant(propertyName);
		}
	}
}
