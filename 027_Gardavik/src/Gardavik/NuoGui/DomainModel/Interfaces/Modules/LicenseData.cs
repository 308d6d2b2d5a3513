using Newtonsoft.Json;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// The licenses of a signed-in user as the identity provider returns them: the organizations and their module licenses.
    /// </summary>
    public class LicenseData
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("organizations")]
        public Organization[] Organizations { get; set; }

        [JsonProperty("licenses")]
        public ModuleLicense[] Licenses { get; set; }
    }
}
