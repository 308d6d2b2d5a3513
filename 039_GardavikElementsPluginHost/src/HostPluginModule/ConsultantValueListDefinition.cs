namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;

	using Gardavik.NuoGui.DomainModel.Library.DomainObject;

	/// <summary>
	/// The <see cref="CompanyValueListDefinition{TData}"/> for an aspect of type
	/// <see cref="ConsultantData"/>
	/// </summary>
	public class ConsultantValueListDefinition : CompanyValueListDefinition<ConsultantData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("225CFE7D-D9C6-464E-BC97-FD244EFB33FD");

		/// <summary>
		/// Initializes a new instance of a <see cref="ConsultantValueListDefinition"/>.
		/// </summary>
		/// <param name="consultantAspectDefinition">The <see cref="ConsultantAspectDefinition"/> that serves as the data container for this definition.</param>
		public ConsultantValueListDefinition(ConsultantAspectDefinition consultantAspectDefinition)
			: base(consultantAspectDefinition)
		{
		}
	}
}
