namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The definition for the consultant cluster containing the logo, company data,
	/// visit address and contact person.
	/// </summary>
	public abstract class ConsultantClusterDefinitionBase : CompanyClusterDefinition<ConsultantData, ConsultantVisitAddressData, ConsultantContactPersonData>
	{
		/// <summary>
		/// Get the definition's caption.
		/// </summary>
		public override string Caption { get; } = Resources.ConsultantCaption;

		/// <summary>
		/// Initializes a new instance of a <see cref="ConsultantClusterDefinitionBase"/>
		/// </summary>
		protected ConsultantClusterDefinitionBase(
			ConsultantLogoImageDefinition companyLogoImageDefinition,
			ConsultantValueListDefinition companyValueListDefinition,
			ConsultantVisitAddressValueListDefinition visitAddressValueListDefinition,
			ConsultantContactPersonValueListDefinition contactPersonValueListDefinition)
			: base(
				companyLogoImageDefinition, 
				companyValueListDefinition, 
				visitAddressValueListDefinition, 
				contactPersonValueListDefinition)
		{
		}
	}
}
