/*
 * Lighting control choices converted through LocalizedEnumConverter; ManualControl is 0 and the
 * default.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The type of lighting control.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LightingControlType
    {
        ManualControl,
        CentralControl,
        SweepPulse,
        DaylightControl,
        /// <summary>
        /// A single combined value, 4, not a flag combination of the two preceding members.
        /// </summary>
        SweepPulseAndDaylightControl,
        RoomControl,
        RoomAndFacadeControl,
    }
}
