namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Aspects;
	using ComponentModel.DataAnnotations;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using Properties;

/// <summary>
/// Photo voltaic aspect type implementation.
/// </summary>
	[Serializable]
	[TypeName(Name = "PhotoVoltaic", ResourceType = typeof(PublicResources))]
	public class PhotoVoltaicOnly : LibraryItem<PhotoVoltaicOnlyData>
	{
	}
}
