/*
 * Exposes one address of a project version as four display strings for the plugin framework. Init
 * binds the instance to the ProjectVersion passed as data container and asks the subclass, through
 * GetAddress, which address to use. The getters then read that cached Address, so Init must run
 * before any property is read. Both cached fields are non-serialized, so a deserialized instance
 * has to go through Init again.
 */
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    public abstract class AddressData : INativeAccess
    {
        [NonSerialized] private ProjectVersion _projectVersion;
        [NonSerialized] private Address _address;

        /// <summary>
        /// Subclasses choose which address of the project version to present; it is called once,
        /// when Init first binds a version.
        /// </summary>
        protected internal abstract Address GetAddress(ProjectVersion projectVersion);

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Only the first Init binds; later calls keep the original version and address even
            // when another container is passed.
            if (_projectVersion == null)
            {
                var curProjectVersion = dataContainer as ProjectVersion;
                if (curProjectVersion != null)
                {
                    _projectVersion = curProjectVersion;
                    _address = GetAddress(_projectVersion);
                }
                else
                    throw new ArgumentException(Resources.DataContainerIsNotProjectVersion, nameof(dataContainer));
            }
        }

        /// <summary>
        /// Street, number and postfix are joined by a localized format string from resources,
        /// formatted with the current culture.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "StreetCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string Street => string.Format(CultureInfo.CurrentCulture, Resources.StreetFormat,
                    _address.Street, _address.Number, _address.Postfix);

        /// <summary>
        /// Uses PostalCode.Value, so the postal code is read through its Value member, not as the
        /// object itself.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "PostalCodeCityCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string PostalCodeCity => string.Format(CultureInfo.CurrentCulture, Resources.PostalCodeCityFormat,
                    _address.PostalCode.Value, _address.City);

        [Visible(false, true)]
        [Display(Name = "ProvinceCountyStateCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string ProvinceCountyState => _address.ProvinceCountyState;

        [Visible(false, true)]
        [Display(Name = "CountryCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public virtual string Country => _address.Country;
    }
}
