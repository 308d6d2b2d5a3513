using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The reheat time after multiple days of a non-residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum MultipleDayReheatTimeNonResidentialBuilding
    {
        /// <summary>
        /// Values are implicit and the hours are not evenly spaced after six, so a member's value
        /// does not give its hours.
        /// </summary>
        OneHour,
        TwoHours,
        ThreeHours,
        FourHours,
        FiveHours,
        SixHours,
        EightHours,
        TwelveHours,
        SixteenHours,
        TwentyHours,
        TwentyFourHours,
    }
}
