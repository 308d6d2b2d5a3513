/*
 * Five frost protection choices, with None at 0 as the default. The two outside-air preheating
 * variants are 2 and 3, and the recirculation variant is 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FrostProtectionType
    {
        None = 0,
        FanSpeedReduction = 1,
        OutsideAirPreheating = 2,
        OutsideAirPreheatingByRecirculation = 3,
        MixingWithIndoorAir = 4,
    }
}
