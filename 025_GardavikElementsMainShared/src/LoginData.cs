/*
 * Holds a login reply read from JSON, mapping its loginState, error and licenseData keys onto
 * typed properties.
 */
using Newtonsoft.Json;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;

namespace Gardavik.Elements.Main.Shared
{
    internal class LoginData
    {
        [JsonProperty("loginState")]
        public int LoginState { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("licenseData")]
        public LicenseData LicenseData { get; set; }
    }
}
