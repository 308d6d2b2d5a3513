using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Type of ventilation system.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationSystemType
    {
        /// <summary>
        /// A - Natural ventilation with natural supply and exhaust.
        /// </summary>
        A,

        /// <summary>
        /// B - Natural ventilation with mechanical supply and natural exhaust.
        /// </summary>
        B,

        /// <summary>
        /// C - Natural ventilation with natural supply and mechanical exhaust.
        /// </summary>
        C,

        /// <summary>
        /// D - Natural ventilation with mechanical supply and exhaust.
        /// </summary>
        D,

        /// <summary>
        /// X - Natural supply, extraction through window and hinge openings.
        /// </summary>
        X
    }
}
