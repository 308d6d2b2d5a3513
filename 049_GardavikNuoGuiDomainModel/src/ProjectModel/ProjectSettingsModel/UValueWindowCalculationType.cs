using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    /// <summary>
    /// The type of calculation of the U-value of a window.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum UValueWindowCalculationType
    {
        /// <summary>
        /// Detailed is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        Detailed,
        FlatRate,
    }
}
