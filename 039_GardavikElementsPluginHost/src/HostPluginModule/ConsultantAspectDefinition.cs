namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The <see cref="CompanyAspectDefinition{TData}"/> for type
	/// <see cref="ConsultantData"/>
	/// </summary>
	public class ConsultantAspectDefinition : CompanyAspectDefinition<ConsultantData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("2B3D7B39-8CBB-4ED5-85E3-F092CEF41317");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption { get; } = Resources.ConsultantAspectCaption;
	}
}
