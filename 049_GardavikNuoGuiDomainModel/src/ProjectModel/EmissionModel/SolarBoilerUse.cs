using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The usage of a solar boiler.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarBoilerUse
    {
        /// <summary>
        /// DHW boiler.
        /// </summary>
        DhwBoiler,

        /// <summary>
        /// Combi boiler.
        /// </summary>
        CombiBoiler,

        /// <summary>
        /// Room heating boiler.
        /// </summary>
        RoomHeatingBoiler
    }
}
