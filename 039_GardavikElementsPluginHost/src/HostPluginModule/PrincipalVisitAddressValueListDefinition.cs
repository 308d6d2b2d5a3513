namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The <see cref="AddressValueListDefinition{TData}"/> for an aspect of type
	/// <see cref="PrincipalVisitAddressData"/>
	/// </summary>
	public class PrincipalVisitAddressValueListDefinition : AddressValueListDefinition<PrincipalVisitAddressData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("FC660B52-0B50-4286-A937-55A54249E7A4");

		/// <summary>
		/// Initializes a new instance of a <see cref="PrincipalVisitAddressValueListDefinition"/>.
		/// </summary>
		/// <param name="addressAspectDefinition">The <see cref="PrincipalVisitAddressAspectDefinition"/> that serves as the data container for this definition.</param>
		public PrincipalVisitAddressValueListDefinition(PrincipalVisitAddressAspectDefinition addressAspectDefinition)
			: base(addressAspectDefinition)
		{
		}
	}
}
