namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Drawing;

	using Gardavik.Elements.PluginHost;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.NuoGui.DomainModel.Components;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The base class that contains the interface for all company data classes.
	/// </summary>
	[Serializable]
	public abstract class CompanyData : INativeAccess
	{
		/// <summary>
		/// Not serialized, so after deserialization both fields are null and Init has to run before
		/// any property is read.
		/// </summary>
		[NonSerialized]
		private ProjectVersion _projectVersion;

		[NonSerialized]
		private Company _company;

		#region Init

		/// <summary>
		/// Must be implemented in inheriting classes to identify the 
		/// <see cref="Company"/> whose data is to be exposed.
		/// </summary>
		/// <param name="projectVersion">
		/// The <see cref="ProjectVersion"/> that contains the representation of the
		/// <see cref="Company"/>.
		/// </param>
		/// <returns>The company of interest.</returns>
		protected internal abstract Company GetCompany(ProjectVersion projectVersion);

		/// <summary>
		/// This method must be overridden to trigger the initialization needed for the
		/// properties provide by this aspect data.
		/// </summary>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			// Only the first Init call binds the company; later calls keep the first
			// ProjectVersion, even if a different container is passed.
			if (_projectVersion == null)
			{
				if (dataContainer is ProjectVersion projectVersion)
				{
					_projectVersion = projectVersion;
					_company = GetCompany(_projectVersion);
				}
				else
				{
					// Any container that is not a ProjectVersion is rejected, because the company
					// data can only be looked up from the project.
					throw new ArgumentException(Resources.DataContainerIsNotProjectVersion, nameof(dataContainer));
				}
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the name of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "CompanyNameCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string CompanyName => _company.Name;

		/// <summary>
		/// Gets the telephone number of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "TelephoneNumberCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string TelephoneNumber => _company.Telephone.Value;

		/// <summary>
		/// Gets the fax number of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "FaxNumberCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string FaxNumber => _company.Fax.Value;

		/// <summary>
		/// Gets the email address of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "EmailAddressCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string EmailAddress => _company.Email.Value;

		/// <summary>
		/// Gets the website of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "WebsiteCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual string Website => _company.WebSite.Value;

		/// <summary>
		/// Gets the logo of the company.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "CompanyLogoCaption", ResourceType = typeof(Properties.PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public virtual Image CompanyLogo => _company.CompanyLogo;

		#endregion
	}
}
