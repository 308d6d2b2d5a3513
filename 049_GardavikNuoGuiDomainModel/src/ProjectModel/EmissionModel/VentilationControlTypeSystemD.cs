using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for ventilation control type of system D.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationControlTypeSystemD
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// D.1 - No control, no recirculation fan
        /// </summary>
        D1,

        /// <summary>
        /// D.2-a - Schedule driven, no local extract
        /// </summary>
        D2a,

        /// <summary>
        /// D.2-b1 - Schedule driven, no control on supply, no control on wheel speed
        /// </summary>
        D2b1,

        /// <summary>
        /// D.2-b2 - Schedule driven, no control on supply, no control on T max of wheel
        /// </summary>
        D2b2,

        /// <summary>
        /// D.3 - Air-quality driven
        /// </summary>
        D3,

        /// <summary>
        /// D.4-a - Air-quality driven, no local extract
        /// </summary>
        D4a,

        /// <summary>
        /// D.4-b - Air-quality driven
        /// </summary>
        D4b,

        /// <summary>
        /// D.5-a - Air-quality driven, no local extract (extra control)
        /// </summary>
        D5a,

        /// <summary>
        /// D.5-b - Air-quality driven (extra control).
        /// </summary>
        D5b,
    }
}
