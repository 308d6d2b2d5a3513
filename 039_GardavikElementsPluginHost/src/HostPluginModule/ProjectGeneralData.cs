/*
 * Supplies the general project values for the project value list: number, file name, description,
 * variant, visit address, principal, consultant and residential flags. Init binds a ProjectVersion
 * and a variant. When no variant is given, it falls back to the current variant of the project
 * manager's current version. All instance getters read those two fields, so Init must come first.
 * The visibility of the variant rows is decided at run time by private predicates named in the
 * Visible attributes. The file name is static and comes from user settings, not from the bound
 * version.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    public class ProjectGeneralData : INativeAccess
    {
        private const string NullDisplayText = "---";

        [NonSerialized] private ProjectVersion _projectVersion;
        [NonSerialized] private Variant _variant;

        public void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Unlike the project version, the variant is replaced on every Init. The fallback
            // resolves IProjectManager through the service locator.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            // A later Init with a different container keeps the first project version.
            if (_projectVersion == null)
            {
                var curProjectVersion = dataContainer as ProjectVersion;
                if (curProjectVersion != null)
                {
                    _projectVersion = curProjectVersion;
                }
                else
                    throw new ArgumentException(Resources.DataContainerIsNotProjectVersion, nameof(dataContainer));
            }
        }
        
        [Visible(false, true)]
        [Display(Name = "ProjectNumberCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string ProjectNumber => _projectVersion.TagNumber;

        /// <summary>
        /// Path.GetFileName drops the folders, so a current project of folder\Demo.prj gives
        /// Demo.prj.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "ProjectFileNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public static string ProjectFileName => Path.GetFileName(UserSettings.CurrentProject);

        /// <summary>
        /// Resolved again on each access, so the file name follows the user setting at the time of
        /// reading.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        [Visible(false, true)]
        [Display(Name = "ProjectDescriptionCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string ProjectDescription => _projectVersion.Description;

        [Visible(false, nameof(VariantIsVisible))]
        [Display(Name = "VariantNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string VariantName => _variant.Name;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
        private bool VariantIsVisible()
        {
            return _projectVersion.Variants.Count > 1;
        }

        [Visible(false, nameof(VariantDescriptionIsVisible))]
        [Display(Name = "VariantDescriptionCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string VariantDescription => _variant.Description;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
        private bool VariantDescriptionIsVisible()
        {
            return VariantIsVisible() && !string.IsNullOrEmpty(VariantDescription);
        }

        [Visible(false, true)]
        [Display(Name = "AddressCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string Address
        {
            // Builds up to three lines: street, postal code with city, and region with country.
            // Only lines that are entirely whitespace are dropped. For example, with only Country
            // "NL" set, the street line "  " and the postal line " " are removed, and the result
            // is " NL", keeping its leading space. Null parts format as empty text.
            get
            {
                var visitAddress = _projectVersion.CalculatedBuilding.VisitAddress;

                var fullStreet = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2}", visitAddress.Street, visitAddress.Number, visitAddress.Postfix);
                var fullPostal = string.Format(CultureInfo.CurrentCulture, "{0} {1}",     visitAddress.PostalCode.Value, visitAddress.City);
                var wholeRegion= string.Format(CultureInfo.CurrentCulture, "{0} {1}", visitAddress.ProvinceCountyState, visitAddress.Country);

                return string.Join("\n", new[] { fullStreet, fullPostal, wholeRegion }.Where(x => !string.IsNullOrWhiteSpace(x)));
            }
        }

        /// <summary>
        /// Spacer row from resources, placed between the address and the principal in the value
        /// list.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "For use in a table, the property cannot be static.")]
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforePrincipal => Resources.EmptyValue;

        [Visible(false, true)]
        [Display(Name = "PrincipalCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string Principal => _projectVersion.Project?.ProjectData.Principal?.Name;

        [Visible(false, true)]
        [Display(Name = "ConsultantCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public string Consultant => _projectVersion.Project?.ProjectData.Consultant.Name;
        [Visible(false, true)]
        [Display(Name = "IsResidentialCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual bool IsResidential => _projectVersion.IsResidential(_variant);

        [Visible(false, true)]
        [Display(Name = "IsNonResidentialCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual bool IsNonResidential => _projectVersion.IsNonResidential(_variant);
    }
}
