using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The operation mode of the heating.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatOperationMode
    {
        /// <summary>
        /// Continuous is 0 and is the default value of an uninitialised field.
        /// </summary>
        Continuous,
        NightSetback,
    }
}
