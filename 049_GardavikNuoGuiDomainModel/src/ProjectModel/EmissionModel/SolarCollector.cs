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
	using QuantityTypeModel;

	/// <summary>
	/// Solar collector aspect type implementation.
	/// </summary>
	[Serializable]
	[TypeName(Name = "SolarCollector", ResourceType = typeof(PublicResources))]
	public class SolarCollector : LibraryItem<SolarCollectorData>
	{
	}
}
