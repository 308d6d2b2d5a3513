using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The occupancy level, limited to levels 1 and 2.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OccupancyLevel1To2
    {
        /// <summary>
        /// Same names and values as the first two members of OccupancyLevel.
        /// </summary>
        B1,
        B2,
    }
}
