using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The night setback of a non-residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NightSetbackNonResidentialBuilding
    {
        /// <summary>
        /// Two choices of six or nine degrees Celsius; the first, being 0, is the default.
        /// </summary>
        SixDegeeCelsius,
        NineDegeeCelsius,
    }
}
