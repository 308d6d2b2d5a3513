/*
 * Empty DomainObject base shared by the inside element groups.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[System.Serializable]
	public class InsideElements : DomainObject
	{}
}
