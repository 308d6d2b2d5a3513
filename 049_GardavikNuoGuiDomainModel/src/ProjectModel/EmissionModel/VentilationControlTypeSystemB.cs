using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for ventilation control type of system B.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeSystemB
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// B.1 - No control
        /// </summary>
        B1,

        /// <summary>
        /// B.2 - Control on vents, no supply air temperature control
        /// </summary>
        B2,

        /// <summary>
        /// B.3 - Control on vents and economizer for supply air temperature.
        /// </summary>
        B3,
    }
}
