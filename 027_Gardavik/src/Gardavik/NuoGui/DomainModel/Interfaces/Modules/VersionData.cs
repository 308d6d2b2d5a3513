/*
 * Maps the JSON field "version" to a string property.
 */
using Newtonsoft.Json;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    public class VersionData
    {
        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
