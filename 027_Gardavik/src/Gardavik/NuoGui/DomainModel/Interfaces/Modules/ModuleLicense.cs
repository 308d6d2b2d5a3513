/*
 * Maps one module license from JSON: the article code, the trial flag, an end date in
 * day-month-year form, and the owning organization's id, which GetOrganization resolves against
 * the supplied license data.
 */
#region using directives

using System;
using System.Linq;
using Newtonsoft.Json;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Represents a license for one module, for example: TNM033-5.1, 2015-02-26, 1, 1
    /// </summary>
    public class ModuleLicense
    {
        [JsonProperty("article")]
        public string ArticleCode { get; set; }

        [JsonProperty("is_trial_license")]
        public bool IsTrialLicense { get; set; }

        [JsonProperty("date_end")]
        [JsonConverter(typeof(JsonDateTimeConverter), "dd-MM-yyyy")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("organization_id")]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Single throws if no organization in the list has this id, or if more than one does.
        /// </summary>
        public Organization GetOrganization(LicenseData licenseData)
        {
            return licenseData.Organizations.Single(x => x.Id == OrganizationId);
        }
    }
}
