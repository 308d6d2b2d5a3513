using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The reheat time of a non-residential building with free cooling.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatTimeTypeNonResidentialFree
    {
        /// <summary>
        /// HalfHour is 0; the hours after it are not evenly spaced, so a member's value does not
        /// give its hours.
        /// </summary>
        HalfHour,
        OneHour,
        TwoHours,
        ThreeHours,
        FourHours,
        SixHours,
        TwelveHours,
    }
}
