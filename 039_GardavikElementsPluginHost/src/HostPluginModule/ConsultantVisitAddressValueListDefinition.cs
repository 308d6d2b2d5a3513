namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;

	using Gardavik.NuoGui.DomainModel.Library.DomainObject;

	/// <summary>
	/// The <see cref="AddressValueListDefinition{TData}"/> for an aspect of type
	/// <see cref="ConsultantVisitAddressData"/>
	/// </summary>
	public class ConsultantVisitAddressValueListDefinition : AddressValueListDefinition<ConsultantVisitAddressData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("E041EF7E-E5ED-4EE9-ACD4-0B198B0AAEB2");

		/// <summary>
		/// Initializes a new instance of a <see cref="ConsultantVisitAddressValueListDefinition"/>.
		/// </summary>
		/// <param name="addressAspectDefinition">The <see cref="ConsultantVisitAddressAspectDefinition"/> that serves as the data container for this definition.</param>
		public ConsultantVisitAddressValueListDefinition(ConsultantVisitAddressAspectDefinition addressAspectDefinition)
			: base(addressAspectDefinition)
		{
		}
	}
}
