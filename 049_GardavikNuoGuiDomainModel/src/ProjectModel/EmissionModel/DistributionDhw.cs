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
	/// Distribution domestic hot water aspect type implementation.
	/// </summary>
	[Serializable]
	[TypeName(Name = "DistributionDhw", ResourceType = typeof(PublicResources))]
	public class DistributionDhw : LibraryItem<DistributionDhwData>
	{
	}
}
