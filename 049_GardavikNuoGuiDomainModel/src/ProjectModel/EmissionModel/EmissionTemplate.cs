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
	/// Emission data item filled with the proper values.
	/// </summary>
	[Serializable]
	[TypeName(Name = "Emission", ResourceType = typeof(PublicResources))]
	public class EmissionTemplate : TemplateItem<EmissionData>
	{
	}
}
