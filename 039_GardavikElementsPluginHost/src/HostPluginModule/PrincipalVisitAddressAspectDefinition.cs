namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The <see cref="AddressAspectDefinition{TData}"/> for type
	/// <see cref="PrincipalVisitAddressData"/>
	/// </summary>
	public class PrincipalVisitAddressAspectDefinition : AddressAspectDefinition<PrincipalVisitAddressData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("8479B1A7-18D2-4BE3-9132-361125C6337A");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption { get; } = Resources.VisitAddressAspectCaption;
	}
}
