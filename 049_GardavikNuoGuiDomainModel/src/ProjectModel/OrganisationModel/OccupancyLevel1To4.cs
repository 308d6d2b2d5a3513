using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The occupancy level, limited to levels 1 to 4.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OccupancyLevel1To4
    {
        /// <summary>
        /// Same names and values as the first four members of OccupancyLevel, that is 0 to 3.
        /// </summary>
        B1,
        B2,
        B3,
        B4,
    }
}
