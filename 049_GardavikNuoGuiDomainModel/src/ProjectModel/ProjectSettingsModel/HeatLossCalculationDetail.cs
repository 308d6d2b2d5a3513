using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    /// <summary>
    /// The level of detail of the heat loss calculation.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HeatLossCalculationDetail
    {
        /// <summary>
        /// RoomLevel is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        RoomLevel,
        EnvelopeLevel,
    }
}
