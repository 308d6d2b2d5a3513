using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for ventilation control type of system C.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeSystemC
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// C.1 - No damper control
        /// </summary>
        C1,

        /// <summary>
        /// C.2-a - Schedule driven, no local extract and no extract A/C supply
        /// </summary>
        C2a,

        /// <summary>
        /// C.2-b - Schedule driven, no local extract
        /// </summary>
        C2b,

        /// <summary>
        /// C.2-c - Schedule driven
        /// </summary>
        C2c,

        /// <summary>
        /// C.3-a - Air-quality driven, no local extract and no extract A/C supply
        /// </summary>
        C3a,

        /// <summary>
        /// C.3-b - Air-quality driven, no local extract
        /// </summary>
        C3b,

        /// <summary>
        /// C.3-c - Air-quality driven
        /// </summary>
        C3c,

        /// <summary>
        /// C.4-a - Air-quality driven, no local extract and no extract A/C supply (extra control)
        /// </summary>
        C4a,

        /// <summary>
        /// C.4-b - Air-quality driven, no local extract (extra control)
        /// </summary>
        C4b,

        /// <summary>
        /// C.4-c - Air-quality driven (extra control).
        /// </summary>
        C4c,
    }
}
