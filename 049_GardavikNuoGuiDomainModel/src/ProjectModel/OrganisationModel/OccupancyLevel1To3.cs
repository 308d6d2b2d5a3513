using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The occupancy level, limited to levels 1 to 3.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OccupancyLevel1To3
    {
        /// <summary>
        /// Same names and values as the first three members of OccupancyLevel.
        /// </summary>
        B1,
        B2,
        B3,
    }
}
