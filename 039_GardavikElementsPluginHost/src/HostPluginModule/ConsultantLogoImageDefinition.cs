namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;

	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// A <see cref="CompanyLogoImageDefinition{TData}"/> for consultant type.
	/// </summary>
	public class ConsultantLogoImageDefinition : CompanyLogoImageDefinition<ConsultantData>
	{
		/// <summary>
		/// Gets the type's identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("04145B45-2375-4787-AFC8-864C2E036D4E");

		/// <summary>
		/// Initializes a new instance of a <see cref="ConsultantLogoImageDefinition"/>.
		/// </summary>
		/// <param name="module">The owner of this definition.</param>
		/// <param name="relativeWidth">The relative width.</param>
		/// <param name="consultantAspectDefinition"><see cref="ConsultantAspectDefinition"/> to be used.</param>
		public ConsultantLogoImageDefinition(ModuleBase module, double relativeWidth, ConsultantAspectDefinition consultantAspectDefinition)
			: base(module, relativeWidth, consultantAspectDefinition)
		{
		}
	}
}
