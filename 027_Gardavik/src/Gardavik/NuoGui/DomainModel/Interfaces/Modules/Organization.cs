/*
 * Maps an organization from JSON and derives its license type from the organization type code.
 */
#region using directives

using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using System;
using Gardavik.NuoGui.DomainModel.Library.EnumResources;
using Newtonsoft.Json;
using Gardavik.NuoGui.DomainModel.Library.Modules;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Represents a organization that owns one or more licenses
    /// </summary>
    public class Organization
    {
        /// <summary>
        /// ModuleLicense.GetOrganization matches licenses to their organization through this id.
        /// </summary>
        [JsonProperty("organization_id")]
        public Guid Id { get; set; }

        [JsonProperty("client_number")]
        public string ClientNumber { get; set; }

        [JsonProperty("linked_to")]
        public string LinkedTo { get; set; }

        [JsonProperty("organization_type")]
        public string OrganizationType { get; set; }

        /// <summary>
        /// Recomputed on every read, so changing OrganizationType changes the result.
        /// </summary>
        public LicenseType LicenseType => GetLicenseType(OrganizationType);

        private static LicenseType GetLicenseType(string organizationType)
        {
            // Matching is exact and case-sensitive; any other code, including null, yields Demo.
            switch (organizationType)
            {
                case "STANDAARD":
                    return LicenseType.Standard;
                case "ONDERWIJS":
                    return LicenseType.Educational;
                default:
                    return LicenseType.Demo;
            }
        }
    }
}
