namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Common;
    using ComponentModel.DataAnnotations;
    using NuoGui.DomainModel.Components.PluginFramework;
    using NuoGui.DomainModel.ProjectManagementModel;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Contains information about a contact person.
    /// </summary>
    [Serializable]
    public abstract class ContactPersonData : INativeAccess
    {
        /// <summary>
        /// Runtime links to the host model are not serialized; after deserialization they are null
        /// until Init runs again.
        /// </summary>
        [NonSerialized]
        private ProjectVersion _projectVersion;

        [NonSerialized]
        private ContactPerson _contactPerson;

        /// <summary>
        /// Gets the contact person from the specified project version.
        /// </summary>
        /// <param name="projectVersion">Project version to get contact person from.</param>
        /// <returns>Contact person.</returns>
        protected internal abstract ContactPerson GetContactPerson(ProjectVersion projectVersion);

        /// <summary>
        /// Initializes the specified data container with data specified by the specified variant.<para />
        /// Input is the object that is to be initialized, as well as the variant specifying the initialization
        /// data.
        /// </summary>
        /// <param name="dataContainer">Data container to be initialized.</param>
        /// <param name="dataContainerContext">Context with additional information about the initialization.</param>
        /// <param name="variant">Variant specifying the initialization data.</param>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Only the first Init binds the data; later calls, even with another project version,
            // keep the original contact person.
            if (_projectVersion != null) return;

            if (dataContainer is ProjectVersion projectVersion)
            {
                _projectVersion = projectVersion;
                // The project version is stored before the lookup, so if GetContactPerson throws,
                // later Init calls return early and the contact person stays null.
                _contactPerson = GetContactPerson(_projectVersion);
            }
            else
            {
                // Only a project version is accepted as the container.
                throw new ArgumentException(Resources.DataContainerIsNotProjectVersion, nameof(dataContainer));
            }
        }

        /// <summary>
        /// Gets the name of the contact person.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.ContactPersonNameCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string ContactPersonName => _contactPerson.Name;

        /// <summary>
        /// Gets the contact person's department.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.DepartmentCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string Department => _contactPerson.Department;

        /// <summary>
        /// Gets the contact person's telephone number.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.TelephoneNumberCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string TelephoneNumber => _contactPerson.Telephone.Value;

        /// <summary>
        /// Gets the contact person's email address.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmailAddressCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string EmailAddress => _contactPerson.Email.Value;

        /// <summary>
        /// Determines whether all data in object is empty.
        /// </summary>
        /// <returns>True if all data in instance is empty.</returns>
        public virtual bool IsEmpty() => string.IsNullOrEmpty(ContactPersonName) &&
                                         string.IsNullOrEmpty(Department) &&
                                         string.IsNullOrEmpty(TelephoneNumber) &&
                                         string.IsNullOrEmpty(EmailAddress);
    }
}
