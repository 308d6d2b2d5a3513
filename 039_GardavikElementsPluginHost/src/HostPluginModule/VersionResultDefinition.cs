namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// Definition class for <see cref="VersionResult"/>
	/// </summary>
	public abstract class VersionResultDefinitionBase : ResultDefinition<VersionResult>
	{
		/// <summary>
		/// Gets the <see cref="CouplingSpecification"/>
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = 
			CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

		/// <summary>
		/// Gets the result's caption.
		/// </summary>
		public override string Caption => Properties.Resources.VersionResult;
	}
}
