namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The <see cref="CompanyValueListDefinition{TData}"/> for an aspect of type
	/// <see cref="PrincipalData"/>
	/// </summary>
	public class PrincipalValueListDefinition : CompanyValueListDefinition<PrincipalData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("C822462F-F9B5-4184-93AA-D029FD628217");

		/// <summary>
		/// Initializes a new instance of a <see cref="PrincipalValueListDefinition"/>.
		/// </summary>
		/// <param name="principalAspectDefinition">The <see cref="PrincipalAspectDefinition"/> that serves as the data container for this definition.</param>
		public PrincipalValueListDefinition(PrincipalAspectDefinition principalAspectDefinition)
			: base(principalAspectDefinition)
		{
		}
	}
}
