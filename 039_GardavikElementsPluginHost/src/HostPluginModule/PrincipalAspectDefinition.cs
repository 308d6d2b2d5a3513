namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The <see cref="CompanyAspectDefinition{TData}"/> for <see cref="PrincipalData"/>
	/// </summary>
	public class PrincipalAspectDefinition : CompanyAspectDefinition<PrincipalData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("DCB28321-0523-4A05-B782-93D2D60A4FC1");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption { get; } = Resources.PrincipalAspectCaption;
	}
}
