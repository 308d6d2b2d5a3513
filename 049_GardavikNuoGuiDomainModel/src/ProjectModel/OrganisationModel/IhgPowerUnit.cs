using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The unit of an internal heat gain.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum IhgPowerUnit
    {
        /// <summary>
        /// WattPerMeter2 is 0, so area-based power is the default value of an uninitialised field.
        /// </summary>
        WattPerMeter2,
        Watt,
    }
}
