using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>Enumeration for ventilation control type of mechanical systems a, c, d.</summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeForMechanicalAllSystems
    {
        /// <summary>
        /// No control, the system extracts at design minimum;
        /// </summary>
        None,

        /// <summary>
        /// Schedule.
        /// </summary>
        ScheduleDriven,

        /// <summary>
        /// Schedule, more control zones.
        /// </summary>
        ScheduleDrivenMoreZones,

        /// <summary>
        /// Air-quality driven exhaust, for example CO2 concentration.
        /// </summary>
        AirQualityDrivenExhaust,

        /// <summary>
        /// Air-quality driven, for example CO2 concentration.
        /// </summary>
        AirQualityDriven,

        /// <summary>
        /// Air-quality driven type, for example CO2 concentration, extensive control, more control zones.
        /// </summary>
        AirQualityDrivenMoreZones,

        /// <summary>
        /// Air-quality driven, with extra cooking-hood extraction,
        /// </summary>
        AirQualityDrivenCooking,
    }
}
