using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Modules;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Picks the organization whose licenses the application uses: the one owning licenses for the given article codes,
    /// or, when several do, the one the user selects. Its client number, license type and module licenses follow from it.
    /// </summary>
    public class LicenseDataProcessor
    {
        private readonly ServiceContainer _container;
        private readonly string[] _articleCodes;
        private readonly LicenseData _licenseData;
        private Organization _organization;
        private bool _organizationSelected;

        public LicenseDataProcessor(ServiceContainer container, string[] articleCodes, LicenseData licenseData)
        {
            _container = container;
            _articleCodes = articleCodes;
            _licenseData = licenseData;
        }

        private IEnumerable<ModuleLicense> MainModuleLicenses
        {
            get { return (_licenseData?.Licenses ?? new ModuleLicense[0]).Where(x => _articleCodes.Contains(x.ArticleCode)); }
        }

        private Organization Organization
        {
            get
            {
                if (!_organizationSelected)
                {
                    _organization = SelectOrganization();
                    _organizationSelected = true;
                }
                return _organization;
            }
        }

        private Organization SelectOrganization()
        {
            var organizations = MainModuleLicenses.Select(x => x.GetOrganization(_licenseData)).Distinct().ToArray();
            if (organizations.Length <= 1)
            {
                return organizations.FirstOrDefault();
            }

            var organizationSelector = _container.Resolve<IOrganizationSelector>();
            organizationSelector.Show(organizations);
            return organizationSelector.GetOrganization();
        }

        public bool TryGetClientNumber(out string clientNumber)
        {
            clientNumber = Organization?.ClientNumber;
            return !string.IsNullOrEmpty(clientNumber);
        }

        public bool TryGetLicenseType(out LicenseType licenseType)
        {
            licenseType = Organization?.LicenseType ?? LicenseType.Demo;
            return Organization != null;
        }

        /// <summary>
        /// The licenses of the selected organization for the given article codes; none when no organization is selected.
        /// </summary>
        public IEnumerable<ModuleLicense> GetMainModules()
        {
            var organization = Organization;
            return organization == null ? Enumerable.Empty<ModuleLicense>() : MainModuleLicenses.Where(x => x.OrganizationId == organization.Id).ToArray();
        }
    }
}
