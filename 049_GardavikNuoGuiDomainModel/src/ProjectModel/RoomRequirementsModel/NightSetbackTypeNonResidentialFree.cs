using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The night setback period of a non-residential building with free cooling.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NightSetbackTypeNonResidentialFree
    {
        /// <summary>
        /// Values 0 to 2 stand for periods of 8, 14 and 62 hours; the value does not give the
        /// hours.
        /// </summary>
        EightHours,
        FourteenHours,
        SixtyTwoHours,
    }
}
