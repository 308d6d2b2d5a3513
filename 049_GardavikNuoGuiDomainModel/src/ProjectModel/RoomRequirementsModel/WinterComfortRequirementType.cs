using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The type of winter comfort requirement.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WinterComfortRequirementType
    {
        /// <summary>
        /// NoUnderrunHours is 0 and is the default value of an uninitialised field.
        /// </summary>
        NoUnderrunHours,
        LowerTemperatureAccepted,
    }
}
