using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The night setback of a residential building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NightSetbackTypeResidential
    {
        /// <summary>
        /// Half-kelvin steps from one to three take values 0 to 4 in declaration order.
        /// </summary>
        OneKelvin,
        OneAndAHalfKelvin,
        TwoKelvin,
        TwoAndAHalfKelvin,
        ThreeKelvin,
    }
}
