using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The type of a solar collector.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarCollectorType
    {
        /// <summary>
        /// Flat plate collector.
        /// </summary>
        FlatPlate,

        /// <summary>
        /// Evacuated tube collector.
        /// </summary>
        EvacuatedTube,
    }
}
