namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;

	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// A <see cref="CompanyLogoImageDefinition{TData}"/> for principal's logo type.
	/// </summary>
	public class PrincipalLogoImageDefinition : CompanyLogoImageDefinition<PrincipalData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("680DEADF-0DDF-40E3-AE4F-1A16B2ECE68F");

		/// <summary>
		/// Initializes a new instance of a <see cref="PrincipalLogoImageDefinition"/>.
		/// </summary>
		/// <param name="module">The owner of this definition.</param>
		/// <param name="relativeWidth">The relative width.</param>
		/// <param name="principalAspectDefinition"><see cref="PrincipalAspectDefinition"/> to be used.</param>
		public PrincipalLogoImageDefinition(ModuleBase module, double relativeWidth, PrincipalAspectDefinition principalAspectDefinition)
			: base(module, relativeWidth, principalAspectDefinition)
		{
		}
	}
}
