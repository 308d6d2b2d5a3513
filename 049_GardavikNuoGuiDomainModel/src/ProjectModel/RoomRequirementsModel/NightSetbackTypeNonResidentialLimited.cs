using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The night setback of a non-residential building with limited cooling.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NightSetbackTypeNonResidentialLimited
    {
        /// <summary>
        /// One to five kelvin take values 0 to 4, so a member's value is its kelvin minus one.
        /// </summary>
        OneKelvin,
        TwoKelvin,
        ThreeKelvin,
        FourKelvin,
        FiveKelvin,
    }
}
