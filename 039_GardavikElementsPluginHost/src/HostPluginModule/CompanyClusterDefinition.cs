namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System.Diagnostics.CodeAnalysis;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// A generic cluster definition that is used in the consultant and the
	/// principal cluster definition.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes", Justification = "The data for a company consist of three distinct data classes")]
	[Visible(false)]
	[Layout(InsertPageBreak = true)]
	public abstract class CompanyClusterDefinition<TCompanyData, TAddressData, TContactPersonData>
		: ClusterDefinitionBase
		where TCompanyData : CompanyData, new()
		where TAddressData : AddressData, new()
		where TContactPersonData : ContactPersonData, new()
	{
		/// <summary>
		/// Initializes a new instance of a <see cref="CompanyClusterDefinition{TCompanyData,TAddressData,TContactPersonData}"/>
		/// </summary>
		/// <param name="companyLogoImageDefinition">The <see cref="CompanyLogoImageDefinition{TData}"/> of type <typeparamref name="TCompanyData"/> to use in this definition.</param>
		/// <param name="companyValueListDefinition">The <see cref="CompanyValueListDefinition{TData}"/> of type <typeparamref name="TCompanyData"/> to use in this definition.</param>
		/// <param name="visitAddressValueListDefinition">The <see cref="AddressValueListDefinition{TData}"/> of type <typeparamref name="TAddressData"/> to use in this definition.</param>
		/// <param name="contactPersonValueListDefinition">The <see cref="ContactPersonValueListDefinition{TData}"/> of type <typeparamref name="TContactPersonData"/> to use in this definition.</param>
		protected CompanyClusterDefinition(
			CompanyLogoImageDefinition<TCompanyData> companyLogoImageDefinition,
			CompanyValueListDefinition<TCompanyData> companyValueListDefinition,
			AddressValueListDefinition<TAddressData> visitAddressValueListDefinition,
			ContactPersonValueListDefinition<TContactPersonData> contactPersonValueListDefinition)
		{
			// Sequential ordering renders the four contents in the order they are added: logo,
			// company values, visit address, then contact person.
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			ClusterItem = clusterLayer;

			// The constructor arguments are not null-checked here; a null definition is still
			// wrapped in a ClusterContent.
			clusterLayer.Items.Add(new ClusterContent(companyLogoImageDefinition));
			clusterLayer.Items.Add(new ClusterContent(companyValueListDefinition));
			clusterLayer.Items.Add(new ClusterContent(visitAddressValueListDefinition));
			clusterLayer.Items.Add(new ClusterContent(contactPersonValueListDefinition));
		}
	}
}
