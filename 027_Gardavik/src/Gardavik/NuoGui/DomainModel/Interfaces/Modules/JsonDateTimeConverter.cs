using Newtonsoft.Json.Converters;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Reads and writes dates in the given format, for example "dd-MM-yyyy".
    /// </summary>
    public class JsonDateTimeConverter : IsoDateTimeConverter
    {
        public JsonDateTimeConverter(string format)
        {
            DateTimeFormat = format;
        }
    }
}
