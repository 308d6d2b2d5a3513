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
	/// <see cref="ConsultantVisitAddressData"/>
	/// </summary>
	public class ConsultantVisitAddressAspectDefinition : AddressAspectDefinition<ConsultantVisitAddressData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("CBDDAAA7-1E8A-4DEB-B6ED-6679B72C6EDD");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption { get; } = Resources.VisitAddressAspectCaption;
	}
}
