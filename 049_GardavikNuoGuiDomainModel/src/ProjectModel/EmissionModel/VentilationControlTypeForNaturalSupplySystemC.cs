using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for ventilation control type of natural supply system c
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeForNaturalSupplySystemC
    {
        /// <summary>
        /// No damper control
        /// </summary>
        /// <remarks>
        /// - Most air entering through leakage (envelope, doors, windows), depends on building and weather
        /// - Air flow adjusts to changing weather conditions (for example wind), without limiting control
        /// - Below design condition, the system may exceed its design extract flow
        /// </remarks>
        None,

        /// <summary>
        /// Wind-pressure driven, low limit on leakage
        /// </summary>
        /// <remarks>
        /// - Most air entering through leakage (envelope, doors, windows)
        /// - Minimum leakage through inlets increases under conditions above design; high leakage under conditions below design
        /// - This product is when in all possible climatic conditions air is drawn from outside and does not come from the attic or basement via the roof structure
        /// </remarks>
        WindPressureDrivenLow,

        /// <summary>
        /// Wind-pressure driven, a guarantee for minimum flow rates
        /// </summary>
        /// <remarks>
        /// - Some air entering through leakage (envelope, doors, windows) and some through controlled wind-pressure inlets
        /// - Minimum leakage of wind-pressure driven inlets increases under conditions above design, decreases under conditions below design
        /// </remarks>
        WindPressureDrivenMedium,

        /// <summary>
        /// Wind-pressure driven, high limit on leakage
        /// </summary>
        /// <remarks>
        /// - Most air entering through wind pressure-driven inlets, very little through building leakage
        /// - Minimum leakage of wind-pressure driven inlets increases under conditions above design, decreases under conditions below design
        /// - This product is when under cold climatic conditions air comes from the attic or basement via the roof structure.
        /// </remarks>
        WindPressureDrivenHigh,

        /// <summary>
        /// Schedule driven
        /// </summary>
        /// <remarks>
        /// - Uses wind-pressure: Air provided is the sum of wind-driven and damper-controlled air
        /// - If under low wind pressure, air flow is higher (because wind-driven air flow is higher)
        /// - If under high wind pressure, air flow is lower (because the damper closes)
        /// </remarks>
        ScheduleDriven,

        /// <summary>
        /// Air-quality driven.
        /// </summary>
        /// <remarks>
        /// - Uses wind-pressure: Air provided is the sum of wind-driven and damper-controlled air:
        /// - If under low wind pressure, flow is higher (because wind-driven air flow is higher)
        /// - If under high wind pressure, flow is lower (because the damper closes)
        /// </remarks>
        AirQualityDriven,
    }
}
