using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// The level of shelter of the building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ShelterLevel
    {
        /// <summary>Unsheltered.</summary>
        Unsheltered,

        /// <summary>Normal.</summary>
        Normal,

        /// <summary>Sheltered.</summary>
        Sheltered,
    }
}
