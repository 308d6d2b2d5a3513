using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The reheat time of a residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatTimeResidentialBuilding
    {
        /// <summary>
        /// One to four hours take values 0 to 3, so a member's value is its hours minus one.
        /// </summary>
        OneHour,
        TwoHours,
        ThreeHours,
        FourHours,
    }
}
