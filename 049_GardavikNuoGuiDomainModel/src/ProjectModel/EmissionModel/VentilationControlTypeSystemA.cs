using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for ventilation control type of system A.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeSystemA
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// A.1 - No damper control, no extra control measures
        /// </summary>
        /// <remarks>
        /// - Most air entering through wind-pressure driven inlets (if present) and building leakage (envelope, doors,
        /// windows)
        /// - Air flow adjusts to changing weather conditions without any volumetric limitation at exhaust fans
        /// </remarks>
        A1,

        /// <summary>
        /// A.2-a - Manual control in kitchen
        /// </summary>
        A2a,

        /// <summary>
        /// A.2-b - Kitchen switching control in kitchen
        /// </summary>
        A2b,

        /// <summary>
        /// A.2-c - No control in kitchen.
        /// </summary>
        A2c,
    }
}
