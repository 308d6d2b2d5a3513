using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The daily reheat time of a non-residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DailyReheatTimeNonResidentialBuilding
    {
        /// <summary>
        /// Hours one to five take values 0 to 4, so a member's value is its hours minus one.
        /// </summary>
        OneHour,
        TwoHours,
        ThreeHours,
        FourHours,
        FiveHours,
    }
}
