using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Indicates the type of connection.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ShowerHeatRecoveryConnectionType
    {
        /// <summary>
        /// Shower heat recovery connected by its main circuit to the shower.
        /// </summary>
        ToShower,

        /// <summary>
        /// Shower heat recovery connected by its main circuit only to the generator.
        /// </summary>
        ToGenerator,

        /// <summary>
        /// Shower heat recovery connected by its main circuit both to shower and generator.
        /// </summary>
        ToShowerAndGenerator,

        /// <summary>
        /// Shower heat recovery connected by its main circuit via a separate heat exchanger to collective system.
        /// </summary>
        CollectiveSetup,
    }
}
