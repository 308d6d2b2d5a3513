using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// The type of surroundings of the building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum EnvironmentType
    {
        /// <summary>Open terrain.</summary>
        Open,

        /// <summary>Rough terrain.</summary>
        Rough,

        /// <summary>City.</summary>
        City,
    }
}
