using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Enumeration for defining system integration type.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SystemIntegrationType
    {
        /// <summary>
        /// Individual integration.
        /// </summary>
        Individual = 0,

        /// <summary>
        /// Collective integration.
        /// </summary>
        Collective = 1,
    }
}
