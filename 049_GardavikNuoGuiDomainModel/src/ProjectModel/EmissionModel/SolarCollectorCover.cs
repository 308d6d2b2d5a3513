using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The cover of a solar collector.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarCollectorCover
    {
        /// <summary>
        /// No transparent cover.
        /// </summary>
        None,

        /// <summary>
        /// Glass cover.
        /// </summary>
        Glass,

        /// <summary>
        /// Transparent synthetic material cover.
        /// </summary>
        Plastic,
    }
}
