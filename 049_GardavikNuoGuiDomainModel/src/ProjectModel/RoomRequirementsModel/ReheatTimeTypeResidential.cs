using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The reheat time of a residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatTimeTypeResidential
    {
        /// <summary>
        /// HalfHour is 0, then one to four hours, so from OneHour a member's value equals its
        /// hours.
        /// </summary>
        HalfHour,
        OneHour,
        TwoHours,
        ThreeHours,
        FourHours,
    }
}
