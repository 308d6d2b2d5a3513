namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The definition for the principal cluster containing the logo, company data,
	/// visit address and contact person.
	/// </summary>
	public abstract class PrincipalClusterDefinitionBase : CompanyClusterDefinition<PrincipalData, PrincipalVisitAddressData, PrincipalContactPersonData>
	{
		/// <summary>
		/// Get the definition's caption.
		/// </summary>
		public override string Caption { get; } = Resources.PrincipalCaption;

		/// <summary>
		/// Initializes a new instance of a <see cref="PrincipalClusterDefinitionBase"/>
		/// </summary>
		protected PrincipalClusterDefinitionBase(
			PrincipalLogoImageDefinition companyLogoImageDefinition,
			PrincipalValueListDefinition companyValueListDefinition,
			PrincipalVisitAddressValueListDefinition visitAddressValueListDefinition,
			PrincipalContactPersonValueListDefinition contactPersonValueListDefinition)
			: base(
				companyLogoImageDefinition, 
				companyValueListDefinition, 
				visitAddressValueListDefinition, 
				contactPersonValueListDefinition)
		{
		}
	}
}
