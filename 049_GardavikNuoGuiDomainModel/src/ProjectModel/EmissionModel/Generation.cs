/*
 * Exposes a generation library item's power as text by passing the request straight to its data
 * object.
 */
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
	/// Generation aspect type implementation.
	/// </summary>
	[Serializable]
	[TypeName(Name = "Generation", ResourceType = typeof(PublicResources))]
	public class Generation : LibraryItem<GenerationData>
	{
		public virtual string PowerAsText
		{
			// No formatting happens here. Whatever text the data's PowerAsText returns is shown
			// unchanged.
			get { return Data.PowerAsText; }
		}
	}
}
